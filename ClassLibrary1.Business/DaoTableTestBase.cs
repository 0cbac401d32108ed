namespace ClassLibrary1.Business
{
    using System;
    using System.Data.SqlClient;
    using Microsoft.Practices.Repository;
    
    #region Class DaoTableTestBase
    
    /// <summary>
    /// Base entity type for DaoTableTest.
    /// </summary>
    public class DaoTableTestBase : DaoBase
    {
        /// <summary>
        /// Initializes a new instance of the ClassLibrary1.Business.DaoTableTestBase class with default values.
        /// </summary>
        protected DaoTableTestBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ClassLibrary1.Business.DaoTableTestBase class with specified values.
        /// </summary>
        protected DaoTableTestBase(System.Int32 id, System.String name, System.Nullable<System.Decimal> quantity)
        {
            // Assigns the backing fields directly, so no setter logic runs; a null name or null
            // quantity is stored as given.
            this.idField = id;
            this.nameField = name;
            this.quantityField = quantity;
        }

        /// <summary>
        /// Left at 0 when the parameterless constructor is used.
        /// </summary>
        private System.Int32 idField;

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public System.Int32 id
        {
            get
            {
                return this.idField;
            }

            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// Stays null until set; nothing here rejects null or empty values.
        /// </summary>
        private System.String nameField;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public System.String name
        {
            get
            {
                return this.nameField;
            }

            set
            {
                this.nameField = value;
            }
        }

        /// <summary>
        /// Nullable so an absent quantity stays null rather than 0; the default constructor leaves
        /// it null.
        /// </summary>
        private System.Nullable<System.Decimal> quantityField;

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public System.Nullable<System.Decimal> quantity
        {
            get
            {
                return this.quantityField;
            }

            set
            {
                this.quantityField = value;
            }
        }
    }
    #endregion
}
