/*
 * Declares the info-page store: insert, del, update, a lookup by id and an unpaged getAll.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:infoPage
    /// </summary>
    public interface IinfoPage
    {
        int insert(Model.infoPage o);
        int del(int Id);
        int update(Model.infoPage o);
        Model.infoPage getById(int Id);
        IList<Model.infoPage> getAll();
    }
}
