/*
 * Models a user and the nested lists that link the user to projects, activities and skills: a User
 * holds UserProject entries, each holding UserProjectActivity entries, each holding Skill objects.
 * Every list starts null, so code walking the tree must check each level. UserProject keeps its
 * own user and project IDs, codes and names as strings, and nothing here keeps them in step with
 * User or Project.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// User.cs
    /// 用户
    /// </summary>
    [Serializable]
    [DataContract]
    public class User
    {
        [DataMember]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember]
        public string UserName
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember]
        public string IdentityCardNum
        {
            get { return identityCardNum; }
            set { identityCardNum = value; }
        }

        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember]
        public SexType Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        [DataMember]
        public DateTime BirthDate
        {
            get { return birthDate; }
            set { birthDate = value; }
        }

        /// <summary>
        /// Null until assigned; the setter stores the caller's list reference, so later changes to
        /// that list show through.
        /// </summary>
        [DataMember]
        public List<UserProject> UserProjects
        {
            get { return userProjects; }
            set { userProjects = value; }
        }
        private string id = string.Empty;
        private string code = string.Empty;
        private string userName = string.Empty;
        private string name = string.Empty;
        private string identityCardNum = string.Empty;
        /// <summary>
        /// A new User defaults to Male and a birth date of DateTime.MinValue; deserialized
        /// instances skip these initializers.
        /// </summary>
        private SexType sex = SexType.Male;
        private DateTime birthDate = DateTime.MinValue;
        private List<UserProject> userProjects = null;
    }

    /// <summary>
    /// Links one user to one project and lists the activities the user performs in it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserProject
    {
        [DataMember]
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        [DataMember]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        [DataMember]
        public string ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        [DataMember]
        public string ProjectCode
        {
            get { return projectCode; }
            set { projectCode = value; }
        }

        [DataMember]
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        /// <summary>
        /// Null by default; each entry names an ActivityType and the skills used for it.
        /// </summary>
        [DataMember]
        public List<UserProjectActivity> UserProjectActs
        {
            get { return userProjectActs; }
            set { userProjectActs = value; }
        }
        /// <summary>
        /// IDs, codes and names start as empty strings, while the activity list starts null.
        /// </summary>
        private string userID = string.Empty;
        private string userName = string.Empty;
        private string projectID = string.Empty;
        private string projectCode = string.Empty;
        private string projectName = string.Empty;
        private List<UserProjectActivity> userProjectActs = null;
    }

    /// <summary>
    /// Pairs one activity role with the skills a user holds for it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserProjectActivity
    {
        [DataMember]
        public ActivityType ActivityType
        {
            get { return activityType; }
            set { activityType = value; }
        }

        [DataMember]
        public List<Skill> UserSkills
        {
            get { return userSkills; }
            set { userSkills = value; }
        }
        /// <summary>
        /// Entry1 is the first ActivityType member, so it is also the zero value.
        /// </summary>
        private ActivityType activityType = ActivityType.Entry1;
        private List<Skill> userSkills = null;
    }
}
