/*
 * Carries one user's profile, contact, payment and login details as a serializable data contract.
 * Most members are plain get/set pairs over fields initialised to empty strings or fixed defaults.
 * The login status and the skill list are instead created on first read, so callers can use them
 * without null checks. Every public property is marked DataMember, so the whole record travels
 * when the object is serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace DRANOZA.User.Client.Model
{
    [DataContract]
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// String fields start as string.Empty, but DataContractSerializer builds objects without
        /// running field initializers, so a member missing from incoming data stays null rather
        /// than empty.
        /// </summary>
        private string id = string.Empty;
        [DataMember]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string userName = string.Empty;
        [DataMember]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        
        private string password = string.Empty;
        [DataMember]
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        private string name = string.Empty;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string identityCardNum = string.Empty;
        [DataMember]
        public string IdentityCardNum
        {
            get { return identityCardNum; }
            set { identityCardNum = value; }
        }

        /// <summary>
        /// A new record reads as Male until set; because of Flags, Male | Female (3) is also a
        /// storable value.
        /// </summary>
        private SexType sex = SexType.Male;
        [DataMember]
        public SexType Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        /// <summary>
        /// Starts at DateTime.MinValue, the same value as default(DateTime), so an unset birth date
        /// and one that was never sent look alike.
        /// </summary>
        private DateTime birthDate = DateTime.MinValue;
        [DataMember]
        public DateTime BirthDate
        {
            get { return birthDate; }
            set { birthDate = value; }
        }
        private string email = string.Empty;
        [DataMember]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        private string phone = string.Empty;
        [DataMember]
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }
        private UserLoginStatus userLoginStatus = null;
        [DataMember]
        public UserLoginStatus UserLoginStatus
        {
            // Creates an empty UserLoginStatus on first read when the field is null, so this
            // getter never returns null; assigning null only makes the next read create a fresh
            // one, and serializing the object also reads through here.
            get
            {
                if (userLoginStatus == null)
                {
                    userLoginStatus = new UserLoginStatus();
                }
                return userLoginStatus;
            }
            set { userLoginStatus = value; }
        }
        /// <summary>
        /// IsNormal, UserType and UserCategory are bare ints with no range check; they start at 0,
        /// 1 and 1.
        /// </summary>
        private int isNormal = 0;
        [DataMember]
        public int IsNormal
        {
            get { return isNormal; }
            set { isNormal = value; }
        }

        private string inviter = string.Empty;
        [DataMember]
        public string Inviter
        {
            get { return inviter; }
            set { inviter = value; }
        }
        private string alipayAccount = string.Empty;
        [DataMember]
        public string AlipayAccount
        {
            get { return alipayAccount; }
            set { alipayAccount = value; }
        }
        private string realName = string.Empty;
        [DataMember]
        public string RealName
        {
            get { return realName; }
            set { realName = value; }
        }

        private string creator = string.Empty;
        [DataMember]
        public string Creator
        {
            get { return creator; }
            set { creator = value; }
        }
        /// <summary>
        /// Each new instance is stamped with the local time at construction, not when it is saved;
        /// being nullable, it can later be cleared to null.
        /// </summary>
        private DateTime? createTime = DateTime.Now;
        [DataMember]
        public DateTime? CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private List<Skill> skills = null;
        [DataMember]
        public List<Skill> Skills
        {
            // Same lazy pattern as UserLoginStatus: a null list is replaced by an empty one on
            // read, so callers can Add directly. The returned list is the stored one, so edits to
            // it change this record.
            get
            {
                if (skills == null)
                {
                    skills = new List<Skill>();
                }
                return skills;
            }
            set { skills = value; }
        }

        private string code = string.Empty;

        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private string organizationId = string.Empty;

        [DataMember]
        public string OrganizationID
        {
            get { return organizationId; }
            set { organizationId = value; }
        }

        private int userType = 1;

        [DataMember]
        public int UserType
        {
            get { return userType; }
            set { userType = value; }
        }

        /// <summary>
        /// Starts Active; because Disable is 0, the enum's default, a deserialized record lacking
        /// this member reads as Disable.
        /// </summary>
        private UserEnable userEnable = UserEnable.Active;

        [DataMember]
        public UserEnable UserEnable
        {
            get { return userEnable; }
            set { userEnable = value; }
        }

        private int userCategory = 1;
        [DataMember]
        public int UserCategory
        {
            get { return userCategory; }
            set { userCategory = value; }
        }

        private string bankName = string.Empty;
        [DataMember]
        public string BankName
        {
            get { return bankName; }
            set { bankName = value; }
        }

        private string bankAccountNumber = string.Empty;
        [DataMember]
        public string BankAccountNumber
        {
            get { return bankAccountNumber; }
            set { bankAccountNumber = value; }
        }
    }
}
