using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web.Security;

namespace LIBRARYMVC.Models.Class
{
    // Roles of a signed-in user: the AUTHORITY of the admin whose USER it is; anybody else has none.
    public class AdminRoleProvider : RoleProvider
    {
        public override string[] GetRolesForUser(string username)
        {
            using (var db = new DBLIBRARYEntities())
            {
                return db.TBLADMİN.Where(x => x.USER == username && x.AUTHORITY != null).Select(x => x.AUTHORITY).ToArray();
            }
        }

        public override string ApplicationName { get; set; }
        public override void AddUsersToRoles(string[] usernames, string[] roleNames) => throw new NotImplementedException();
        public override void CreateRole(string roleName) => throw new NotImplementedException();
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) => throw new NotImplementedException();
        public override string[] FindUsersInRole(string roleName, string usernameToMatch) => throw new NotImplementedException();
        public override string[] GetAllRoles() => throw new NotImplementedException();
        public override string[] GetUsersInRole(string roleName) => throw new NotImplementedException();
        public override bool IsUserInRole(string username, string roleName) => throw new NotImplementedException();
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames) => throw new NotImplementedException();
        public override bool RoleExists(string roleName) => throw new NotImplementedException();
    }
}
