/*
 * Data holders for people records and for the result of a people query. GetPeopleResponse carries
 * a success flag, an error string and a data block whose Items list holds PersonInfo entries next
 * to a Count. PersonInfo's only computed value is FullName.
 */
using System.Collections.Generic;
using System.Linq;
namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Represents information about a person from the Garbenia database.
    /// </summary>
    public class PersonInfo
    {
        public string ExternalId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CardNumber { get; set; }
        public string CardStatus { get; set; }
        public string EmployeeId { get; set; }
        public string UserRole { get; set; }
        public bool InGroup { get; set; }
        public bool IsGroupMember { get; set; }
        public string MiddleInitial { get; set; }
        public bool IsCredentialHolder { get; set; }
        public bool IsActiveDirectory { get; set; }
        public string CustomerName { get; set; }
        public string CustomerZone { get; set; }
        public bool CanEdit { get; set; }
        public string Id { get; set; }
        public string FullName
        {
            get
            {
                // Parts are joined with single spaces and empty ones are skipped. For example,
                // "Ann", "B", "Lee" gives "Ann B Lee", and an empty MiddleInitial gives "Ann Lee".
                // A null FirstName with LastName "Lee" yields " Lee".
                var name = FirstName;
                if (!string.IsNullOrEmpty(MiddleInitial)) name += " " + MiddleInitial;
                if (!string.IsNullOrEmpty(LastName)) name += " " + LastName;
                return name;
            }
        }
    }

    public class GetPeopleResponseData
    {
        public IList<PersonInfo> Items { get; set; }
        public int Count { get; set; }
    }
    public class GetPeopleResponse
    {
        public bool success { get; set; }
        public GetPeopleResponseData data { get; set; }
        public string errorList { get; set; }
    }
}
