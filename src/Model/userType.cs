/*
 * Plain data holder for a user type: a numeric Id and a TypeName, set through the properties or
 * the two-argument constructor.
 */
namespace Model
{
    /// <summary>
    /// 实体类:userType
    /// </summary>
    public class userType
    {
        public userType()
        {
        }

        public userType(int Id, string TypeName)
        {
            this.Id = Id;
            this.TypeName = TypeName;
        }

        public int Id { get; set; }
        public string TypeName { get; set; }
    }
}
