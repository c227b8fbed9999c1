/*
 * Declares the site-info store: insert, del, update, a lookup by id and an unpaged getAll.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:siteInfo
    /// </summary>
    public interface IsiteInfo
    {
        int insert(Model.siteInfo o);
        int del(int Id);
        int update(Model.siteInfo o);
        Model.siteInfo getById(int Id);
        IList<Model.siteInfo> getAll();
    }
}
