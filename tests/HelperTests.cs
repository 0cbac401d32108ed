/*
 * Checks the code-generation helpers. NameResolver must derive a repository's folder and namespace
 * from the entity and data access namespaces. ClonerHelper must make deep copies of entities,
 * their properties and parameters. Each cloning test asserts both that the copy is a new object
 * and that it carries the same values.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings.Helper;
using Microsoft.Practices.RepositoryFactory.CommonHelpers;
using Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base;
using Xunit;

public class HelperTests
{
    /// <summary>
    /// "Company.Data.Entities" and "Company.Data.Access" share "Company.Data", so the folder is
    /// what remains, "Entities", plus ".CustomerRepositoryArtifacts". Identical namespaces leave
    /// nothing, giving just "CustomerRepositoryArtifacts". With no shared prefix, "Entities" is
    /// kept whole.
    /// </summary>
    [Theory]
    [InlineData("Company.Data.Entities", "Company.Data.Access", "Entities.CustomerRepositoryArtifacts")]
    [InlineData("Company.Data", "Company.Data", "CustomerRepositoryArtifacts")]
    [InlineData("Entities", "Access", "Entities.CustomerRepositoryArtifacts")]
    public void NameResolverDropsThePrefixSharedWithTheDataAccessNamespace(string entities, string dataAccess, string folder)
    {
        Assert.Equal(folder, NameResolver.ResolveFolderName(entities, dataAccess, "Customer"));
        // In every row the namespace is expected to be the data access namespace, a dot, and the
        // folder name.
        Assert.Equal(dataAccess + "." + folder, NameResolver.ResolveNamespace(entities, dataAccess, "Customer"));
    }

    [Fact]
    public void CloneEntitiesCopiesEachEntityAndItsPropertiesInOrder()
    {
        Entity entity = new Entity();
        entity.Name = "Customer";
        entity.TableName = "Customers";
        // The two properties set different flags, so a flag lost in copying shows up: Id is a
        // read-only primary key, and Name is nullable.
        entity.Properties.Add(new Property { Name = "Id", ColumnName = "ID", IsPrimaryKey = true, ReadOnly = true, Type = typeof(int) });
        entity.Properties.Add(new Property { Name = "Name", ColumnName = "NAME", IsNullable = true, Type = typeof(string) });

        ArrayList clones = ClonerHelper.CloneEntities(new ArrayList { entity });

        Entity clone = Assert.IsType<Entity>(Assert.Single(clones));
        // NotSame here and for the first property requires a deep copy. Reusing the original
        // entity or its Property objects would fail.
        Assert.NotSame(entity, clone);
        Assert.Equal("Customer/Customers", clone.Name + "/" + clone.TableName);
        Assert.Equal(new[] { "Id", "Name" }, clone.Properties.ConvertAll(p => p.Name));
        Property id = clone.Properties[0];
        Assert.NotSame(entity.Properties[0], id);
        Assert.Equal(new object[] { "ID", false, true, true, typeof(int) }, new object[] { id.ColumnName, id.IsNullable, id.IsPrimaryKey, id.ReadOnly, id.Type });
        Assert.True(clone.Properties[1].IsNullable);
    }

    [Fact]
    public void CloneEntitiesRejectsAnythingButEntities()
    {
        // One non-Entity item is expected to make the whole call throw InvalidCastException rather
        // than be skipped.
        Assert.Throws<InvalidCastException>(() => ClonerHelper.CloneEntities(new ArrayList { new Entity(), "not an entity" }));
    }

    [Fact]
    public void CloneParameterGivesTheCloneItsOwnDataType()
    {
        Parameter parameter = new Parameter { Name = "id", DBName = "@Id", Direction = ParameterDirection.InputOutput };
        parameter.DbDataType = new DbDataType { Precision = 10, ProviderType = (int)SqlDbType.Decimal, Scale = 2, Size = 9, Type = typeof(decimal) };

        Parameter clone = ClonerHelper.CloneParameter(parameter);

        Assert.Equal("@Id", clone.DBName);
        Assert.Equal(ParameterDirection.InputOutput, clone.Direction);
        // The clone must own a separate DbDataType, so a later change to one parameter's type
        // cannot show in the other's. All five of its values must still be copied.
        Assert.NotSame(parameter.DbDataType, clone.DbDataType);
        DbDataType type = clone.DbDataType;
        Assert.Equal(new object[] { 10, (int)SqlDbType.Decimal, 2, 9, typeof(decimal) }, new object[] { type.Precision, type.ProviderType, type.Scale, type.Size, type.Type });
    }
}
