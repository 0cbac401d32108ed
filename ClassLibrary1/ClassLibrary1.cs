/*
 * Defines an empty class outside any namespace and a customer record in ClassLibrary1 that keeps
 * contact and identity values in private fields behind get/set properties. Values come in either
 * through the long constructor or by setting properties one by one after the empty constructor.
 * Nothing is checked, trimmed or derived, so each property reads back exactly what was last
 * stored.
 */
using System;

/// <summary>
/// Has no members beyond a constructor that does nothing, so its instances carry no state.
/// </summary>
public class PlaceholderClass
{
    public PlaceholderClass()
    {
        
    }
}

namespace ClassLibrary1
{
/// <summary>
/// Holds one customer's name, contact, address and identifier values and does nothing else; any
/// property may be set at any time and in any order.
/// </summary>
public class Customer {
    
    private string address1Field;
    
    private string address2Field;
    
    private string cityField;
    
    private long customerIdField;
    
    private string emailField;
    
    /// <summary>
    /// Nullable so a customer can have no employee value at all; null here is distinct from 0.
    /// </summary>
    private Nullable<int> employeeIdField;
    
    private string faxField;
    
    private string firstNameField;
    
    private string homePhoneField;
    
    private string lastNameField;
    
    private string middleNameField;
    
    private string stateField;
    
    private string suffixField;
    
    private string workPhoneField;
    
    private string zipField;
    
    /// <summary>
    /// Leaves every string property null, CustomerId 0 and EmployeeId null. For example, new
    /// Customer { CustomerId = 42 } gives a customer whose names and address are all still null.
    /// </summary>
    public Customer() {
    }
    
    /// <summary>
    /// Parameters follow the alphabetical order of the property names rather than address order,
    /// and thirteen of them are strings. Swapping two string arguments at a call site therefore
    /// compiles and stores the values in the wrong fields. Each argument is kept as passed, nulls
    /// included.
    /// </summary>
    public Customer(string address1, string address2, string city, long customerId, string email, Nullable<int> employeeId, string fax, string firstName, string homePhone, string lastName, string middleName, string state, string suffix, string workPhone, string zip) {
        this.address1Field = address1;
        this.address2Field = address2;
        this.cityField = city;
        this.customerIdField = customerId;
        this.emailField = email;
        this.employeeIdField = employeeId;
        this.faxField = fax;
        this.firstNameField = firstName;
        this.homePhoneField = homePhone;
        this.lastNameField = lastName;
        this.middleNameField = middleName;
        this.stateField = state;
        this.suffixField = suffix;
        this.workPhoneField = workPhone;
        this.zipField = zip;
    }
    
    public string Address1 {
        get {
            return this.address1Field;
        }
        set {
            this.address1Field = value;
        }
    }
    
    public string Address2 {
        get {
            return this.address2Field;
        }
        set {
            this.address2Field = value;
        }
    }
    
    public string City {
        get {
            return this.cityField;
        }
        set {
            this.cityField = value;
        }
    }
    
    /// <summary>
    /// A plain long with no uniqueness or range check; 0 is also what the parameterless constructor
    /// leaves, so an unset customer and one with id 0 look the same.
    /// </summary>
    public long CustomerId {
        get {
            return this.customerIdField;
        }
        set {
            this.customerIdField = value;
        }
    }
    
    public string Email {
        get {
            return this.emailField;
        }
        set {
            this.emailField = value;
        }
    }
    
    /// <summary>
    /// Returns null until a value is assigned, so readers should test HasValue first; reading
    /// .Value on null throws InvalidOperationException.
    /// </summary>
    public Nullable<int> EmployeeId {
        get {
            return this.employeeIdField;
        }
        set {
            this.employeeIdField = value;
        }
    }
    
    public string Fax {
        get {
            return this.faxField;
        }
        set {
            this.faxField = value;
        }
    }
    
    public string FirstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    public string HomePhone {
        get {
            return this.homePhoneField;
        }
        set {
            this.homePhoneField = value;
        }
    }
    
    public string LastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    public string MiddleName {
        get {
            return this.middleNameField;
        }
        set {
            this.middleNameField = value;
        }
    }
    
    public string State {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }
    
    public string Suffix {
        get {
            return this.suffixField;
        }
        set {
            this.suffixField = value;
        }
    }
    
    public string WorkPhone {
        get {
            return this.workPhoneField;
        }
        set {
            this.workPhoneField = value;
        }
    }
    
    /// <summary>
    /// Kept as a string, so leading zeros and any format survive unchanged; no pattern is enforced.
    /// </summary>
    public string Zip {
        get {
            return this.zipField;
        }
        set {
            this.zipField = value;
        }
    }
}

}
