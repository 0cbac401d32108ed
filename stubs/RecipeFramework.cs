// Stand-in for the recipe framework (Microsoft.Practices.RecipeFramework): actions, their argument
// attributes, recipe references, and a container whose sites serve the IDE object and the recipe's
// IDictionaryService to the actions and pages added to it.
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization;

namespace Microsoft.Practices.RecipeFramework
{
    /// <summary>A step of a recipe, run sited in the recipe's container.</summary>
    public abstract class Action : Component
    {
        public abstract void Execute();

        public abstract void Undo();

        /// <summary>A service of the site; with ensureExists a missing one throws.</summary>
        protected T GetService<T>(bool ensureExists)
        {
            object service = GetService(typeof(T));
            if (service == null && ensureExists)
            {
                throw new InvalidOperationException("Service " + typeof(T).FullName + " is not available.");
            }
            return (T)service;
        }
    }

    /// <summary>An action whose arguments are configured by the recipe.</summary>
    public abstract class ConfigurableAction : Action
    {
    }

    /// <summary>Marks an argument an action takes.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InputAttribute : Attribute
    {
        public bool Required { get; set; }
    }

    /// <summary>Marks a value an action gives back.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OutputAttribute : Attribute
    {
    }

    /// <summary>Marks a page property bound to a recipe argument.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RecipeArgumentAttribute : Attribute
    {
    }

    /// <summary>A reference that offers a recipe for the targets it is enabled for.</summary>
    [Serializable]
    public abstract class UnboundRecipeReference : ISerializable
    {
        private readonly string recipe;

        protected UnboundRecipeReference(string recipe)
        {
            this.recipe = recipe;
        }

        protected UnboundRecipeReference(SerializationInfo info, StreamingContext context)
        {
            recipe = info.GetString("Recipe");
        }

        public string Recipe { get { return recipe; } }

        public abstract string AppliesTo { get; }

        public abstract bool IsEnabledFor(object target);

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Recipe", recipe);
        }
    }

    /// <summary>Holds a recipe's actions and pages; their sites serve what the given provider holds.</summary>
    public class RecipeContainer : Container
    {
        private readonly IServiceProvider services;

        public RecipeContainer(IServiceProvider services)
        {
            this.services = services;
        }

        protected override object GetService(Type service)
        {
            return services.GetService(service) ?? base.GetService(service);
        }
    }

    /// <summary>The recipe's arguments by name.</summary>
    public class DictionaryService : IDictionaryService
    {
        private readonly Hashtable values = new Hashtable();

        public object GetKey(object value)
        {
            foreach (DictionaryEntry entry in values)
            {
                if (Equals(entry.Value, value)) { return entry.Key; }
            }
            return null;
        }

        public object GetValue(object key)
        {
            return values[key];
        }

        public void SetValue(object key, object value)
        {
            values[key] = value;
        }
    }
}
