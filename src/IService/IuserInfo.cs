/*
 * Declares the user store: insert, del and update, and single lookups by id, by mail and password,
 * by open id or by name. It also has a paged list and a count filtered by userName, and checkFit.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:userInfo
    /// </summary>
    public interface IuserInfo
    {
        int insert(Model.userInfo o);
        int del(int Id);
        int update(Model.userInfo o);
        Model.userInfo getById(int Id);
        Model.userInfo getLoginUser(string userMail, string userPwd);
        Model.userInfo getByOpenId(string userOpenId);
        Model.userInfo getByName(string userName);
        IList<Model.userInfo> getAll(int page, int pageSize, string userName);
        int getCount(string userName);
        int checkFit(string str, int ct);
    }
}
