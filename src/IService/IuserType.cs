/*
 * Declares the user-type store: insert, del, update, a lookup by id and an unpaged getAll.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:userType
    /// </summary>
    public interface IuserType
    {
        int insert(Model.userType o);
        int del(int Id);
        int update(Model.userType o);
        Model.userType getById(int Id);
        IList<Model.userType> getAll();
    }
}
