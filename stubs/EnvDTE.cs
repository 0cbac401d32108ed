// Stand-in for the IDE's automation model (EnvDTE), folder-based: a project is a folder, an item a
// file in it, globals are a dictionary, and source control keeps which items are under control,
// checked out, or refused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace EnvDTE
{
    /// <summary>The IDE object as the helpers take it.</summary>
    public interface _DTE
    {
        SourceControl SourceControl { get; }
    }

    /// <summary>The IDE object served to actions and pages.</summary>
    public class DTE : _DTE
    {
        private readonly SourceControl sourceControl = new SourceControl();
        private readonly Solution solution = new Solution();

        public SourceControl SourceControl { get { return sourceControl; } }

        public Solution Solution { get { return solution; } }
    }

    /// <summary>The projects open in the IDE.</summary>
    public class Solution
    {
        private readonly List<Project> projects = new List<Project>();

        public List<Project> Projects { get { return projects; } }
    }

    /// <summary>A project: the folder at FullName.</summary>
    public class Project
    {
        private readonly string fullName;
        private readonly Globals globals = new Globals();

        public Project(string folder)
        {
            fullName = folder;
            Directory.CreateDirectory(folder);
        }

        public string FullName { get { return fullName; } }

        public string Name { get { return Path.GetFileName(fullName); } }

        public ProjectItems ProjectItems { get { return new ProjectItems(this); } }

        public Globals Globals { get { return globals; } }
    }

    /// <summary>The files of a project folder.</summary>
    public class ProjectItems : IEnumerable
    {
        private readonly Project project;

        public ProjectItems(Project project)
        {
            this.project = project;
        }

        /// <summary>Copies the template file into the project folder under the given name.</summary>
        public ProjectItem AddFromTemplate(string fileName, string name)
        {
            string path = Path.Combine(project.FullName, name);
            File.Copy(fileName, path);
            return new ProjectItem(project, path);
        }

        public IEnumerator GetEnumerator()
        {
            foreach (string path in Directory.GetFiles(project.FullName))
            {
                yield return new ProjectItem(project, path);
            }
        }
    }

    /// <summary>A file of a project folder.</summary>
    public class ProjectItem
    {
        private readonly Project project;
        private readonly string path;

        public ProjectItem(Project project, string path)
        {
            this.project = project;
            this.path = path;
        }

        public string Name { get { return Path.GetFileName(path); } }

        public Project ContainingProject { get { return project; } }

        /// <summary>C# and Visual Basic files have a code model; other files have none.</summary>
        public FileCodeModel FileCodeModel
        {
            get
            {
                string extension = Path.GetExtension(path);
                return extension.Equals(".cs", StringComparison.OrdinalIgnoreCase) ||
                    extension.Equals(".vb", StringComparison.OrdinalIgnoreCase) ? new FileCodeModel() : null;
            }
        }

        /// <summary>The item's file path; a folder item has one file, at index 1.</summary>
        public string get_FileNames(short index)
        {
            return path;
        }
    }

    /// <summary>The code model of a code file; no member of it is read.</summary>
    public class FileCodeModel
    {
    }

    /// <summary>A project's global variables.</summary>
    public class Globals
    {
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>();

        public bool get_VariableExists(string name)
        {
            return variables.ContainsKey(name);
        }

        public object get_VariableValue(string name)
        {
            return variables[name];
        }

        public void set_VariableValue(string name, object value)
        {
            variables[name] = value;
        }
    }

    /// <summary>Source control: which files are under control, checked out, or refuse a checkout.</summary>
    public class SourceControl
    {
        private readonly HashSet<string> underControl = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> checkedOut = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> refused = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Puts a file under control; a file under control is read-only until checked out.</summary>
        public void Add(string itemName, bool refusesCheckout)
        {
            underControl.Add(Key(itemName));
            if (refusesCheckout) { refused.Add(Key(itemName)); }
            File.SetAttributes(itemName, File.GetAttributes(itemName) | FileAttributes.ReadOnly);
        }

        public bool IsItemUnderSCC(string itemName)
        {
            return underControl.Contains(Key(itemName));
        }

        public bool IsItemCheckedOut(string itemName)
        {
            return checkedOut.Contains(Key(itemName));
        }

        /// <summary>Checks the file out and makes it writable, unless its checkout is refused.</summary>
        public bool CheckOutItem(string itemName)
        {
            if (!IsItemUnderSCC(itemName) || refused.Contains(Key(itemName))) { return false; }
            checkedOut.Add(Key(itemName));
            File.SetAttributes(itemName, File.GetAttributes(itemName) & ~FileAttributes.ReadOnly);
            return true;
        }

        private static string Key(string itemName)
        {
            return Path.GetFullPath(itemName.Replace('\\', '/'));
        }
    }
}

namespace EnvDTE80
{
    /// <summary>The later IDE object; nothing here uses it beyond its namespace.</summary>
    public interface DTE2 : EnvDTE._DTE
    {
    }
}
