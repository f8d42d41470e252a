/*
 * Holds one skill entry for a user, tying customer and project codes and an activity type to an
 * enabled state and a score. Every member is a plain get/set over a backing field with a default,
 * and each property is a DataMember, so all six travel through data-contract serialization.
 */
using System;
using System.Runtime.Serialization;
namespace DRANOZA.User.Client.Model
{
    [DataContract]
    [Serializable]
    public class Skill
    {
        private string id = string.Empty;
        [DataMember]
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        private string cutomerCode = string.Empty;
        [DataMember]
        public string CutomerCode
        {
            get { return cutomerCode; }
            set { cutomerCode = value; }
        }
        private string projectCode = string.Empty;
        [DataMember]
        public string ProjectCode
        {
            get { return projectCode; }
            set { projectCode = value; }
        }
        private string activityType = string.Empty;
        [DataMember]
        public string ActivityType
        {
            get { return activityType; }
            set { activityType = value; }
        }
        /// <summary>
        /// New skills start as Disable with a Score of 50; neither setter checks the value it is
        /// given.
        /// </summary>
        private SkillStatus skillStatus = SkillStatus.Disable;
        [DataMember]
        public SkillStatus SkillStatus
        {
            get { return skillStatus; }
            set { skillStatus = value; }
        }

        private int score = 50;
        [DataMember]
        public int Score
        {
            get { return score; }
            set { score = value; }
        }
    }
}
