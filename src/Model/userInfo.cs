/*
 * Carries one user row as eleven settable properties. The full constructor copies each argument
 * into the property of the same name in declaration order and validates nothing, so userBrithday,
 * userMail and the rest hold whatever strings the caller supplies.
 */
namespace Model
{
    /// <summary>
    /// 实体类:userInfo
    /// </summary>
    public class userInfo
    {
        public userInfo()
        {
        }

        public userInfo(int Id, string userName, string userMail, string userQQ, string userTX, string userBrithday, int userSex, string userQM, string userOpenId, string userPassword, int userType)
        {
            this.Id = Id;
            this.userName = userName;
            this.userMail = userMail;
            this.userQQ = userQQ;
            this.userTX = userTX;
            this.userBrithday = userBrithday;
            this.userSex = userSex;
            this.userQM = userQM;
            this.userOpenId = userOpenId;
            this.userPassword = userPassword;
            this.userType = userType;
        }

        public int Id { get; set; }
        public string userName { get; set; }
        public string userMail { get; set; }
        public string userQQ { get; set; }
        public string userTX { get; set; }
        public string userBrithday { get; set; }
        public int userSex { get; set; }
        public string userQM { get; set; }
        public string userOpenId { get; set; }
        public string userPassword { get; set; }
        /// <summary>
        /// Inside this class the name userType means this int property, so code here that needs the
        /// Model.userType class must qualify it.
        /// </summary>
        public int userType { get; set; }
    }
}
