/*
 * Declares the category store: insert, del and update, lookups by id or by a name string, and an
 * unpaged getAll listing.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:articleCategory
    /// </summary>
    public interface IarticleCategory
    {
        int Insert(Model.articleCategory o);
        int del(int Id);
        int update(Model.articleCategory o);
        Model.articleCategory getById(int Id);
        Model.articleCategory getByName(string sName);
        IList<Model.articleCategory> getAll();
    }
}
