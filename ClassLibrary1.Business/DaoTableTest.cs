using System;
using System.Data.SqlClient;
using Microsoft.Practices.Repository;

namespace ClassLibrary1.Business
{
    #region Class DaoTableTest
    /// <summary>
    /// Business entity type DaoTableTest
    /// </summary>
    [CodeGenDbTable(TableName = "TableTest", TableSchema = "dbo")]
    public class DaoTableTest : DaoTableTestBase
    {
        /// <summary>
        /// Initializes a new instance of the ClassLibrary1.Business.DaoTableTest class with default values.
        /// </summary>
        public DaoTableTest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ClassLibrary1.Business.DaoTableTest class with specified values.
        /// </summary>
        public DaoTableTest(System.Int32 id, System.String name, System.Nullable<System.Decimal> quantity) : 
                base(id, name, quantity)
        {
        }
    }
    #endregion
}
