/*
 * Checks two entity classes by construction. DaoTableTest is expected to carry a
 * CodeGenDbTableAttribute naming dbo.TableTest and to keep its constructor arguments, including a
 * null quantity. Customer is expected to return each of its fifteen constructor arguments from the
 * matching property.
 */
using System;
using ClassLibrary1;
using ClassLibrary1.Business;
using Microsoft.Practices.Repository;
using Xunit;

public class EntityTests
{
    [Fact]
    public void DaoTableTestIsARowOfDboTableTest()
    {
        DaoTableTest row = new DaoTableTest(7, "Widget", null);
        CodeGenDbTableAttribute table = (CodeGenDbTableAttribute)Attribute.GetCustomAttribute(typeof(DaoTableTest), typeof(CodeGenDbTableAttribute));

        // Schema and table name are joined with a dot so that both are checked in one assertion.
        Assert.Equal("dbo.TableTest", table.TableSchema + "." + table.TableName);
        Assert.Equal(7, row.id);
        Assert.Equal("Widget", row.name);
        Assert.Null(row.quantity);
    }

    [Fact]
    public void CustomerKeepsEachOfItsFifteenValues()
    {
        Customer customer = new Customer("a1", "a2", "city", 42, "email", 7, "fax", "first", "home", "last", "middle", "state", "suffix", "work", "zip");

        // Boxed values compare by type as well as value, so 42L requires CustomerId to be a long,
        // while 7 requires EmployeeId to be an int. The arguments follow the alphabetical order of
        // the properties.
        Assert.Equal(new object[] { "a1", "a2", "city", 42L, "email", 7, "fax", "first", "home", "last", "middle", "state", "suffix", "work", "zip" },
            new object[] { customer.Address1, customer.Address2, customer.City, customer.CustomerId, customer.Email, customer.EmployeeId, customer.Fax,
                customer.FirstName, customer.HomePhone, customer.LastName, customer.MiddleName, customer.State, customer.Suffix, customer.WorkPhone, customer.Zip });
    }
}
