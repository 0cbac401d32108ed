/*
 * Builds new Property, Parameter and Entity objects by copying fields from existing ones.
 * CloneEntities calls CloneEntity for each element, which calls CloneProperty for each property.
 * The result therefore holds new entity and property objects, while the field values themselves
 * are assigned as they are.
 */
using System;
using Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base;
using System.Collections;

namespace Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings.Helper
{
    static class ClonerHelper
    {
        public static Property CloneProperty(Property property)
        {
            // Only these six fields are copied; any other Property state keeps whatever a new
            // instance starts with.
            return new Property
                       {
                           ColumnName = property.ColumnName,
                           IsNullable = property.IsNullable,
                           IsPrimaryKey = property.IsPrimaryKey,
                           Name = property.Name,
                           ReadOnly = property.ReadOnly,
                           Type = property.Type
                       };
        }

        public static Parameter CloneParameter(Parameter parameter)
        {
            Parameter result = new Parameter();
            // A new DbDataType receives the five type fields, so the clone does not share the
            // source's DbDataType object. A null source DbDataType throws NullReferenceException
            // on the next line.
            DbDataType dbDataType = new DbDataType();
            dbDataType.Precision = parameter.DbDataType.Precision;
            dbDataType.ProviderType = parameter.DbDataType.ProviderType;
            dbDataType.Scale = parameter.DbDataType.Scale;
            dbDataType.Size = parameter.DbDataType.Size;
            dbDataType.Type = parameter.DbDataType.Type;
            result.DbDataType = dbDataType;
            result.Direction = parameter.Direction;
            result.DBName = parameter.DBName;
            return result;
        }

        public static Entity CloneEntity(Entity entity)
        {
            Entity result = new Entity();
            result.Name = entity.Name;
            // Each property is cloned rather than shared, and keeps its source order.
            foreach (Property property in entity.Properties)
            {
                result.Properties.Add(CloneProperty(property));
            }
            result.TableName = entity.TableName;
            return result;
        }

        public static ArrayList CloneEntities(ArrayList entities)
        {
            ArrayList result = new ArrayList();
            // The foreach casts every element to Entity, so an element of another type throws
            // InvalidCastException. An empty list yields an empty list.
            foreach (Entity entity in entities)
            {
                result.Add(CloneEntity(entity));
            }
            return result;
        }
    }
}
