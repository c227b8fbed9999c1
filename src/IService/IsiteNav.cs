/*
 * Declares the navigation store: insert, del, update, a lookup by id and an unpaged getAll.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:siteNav
    /// </summary>
    public interface IsiteNav
    {
        int insert(Model.siteNav o);
        int del(int Id);
        int update(Model.siteNav o);
        Model.siteNav getById(int Id);
        IList<Model.siteNav> getAll();
    }
}
