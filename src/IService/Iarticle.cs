/*
 * Declares the article store: insert, del and update, a lookup by id, and list queries that take
 * either a page and pageSize or a length plus a category id. getCount, getqCount and getHitCount
 * return plain counts.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:article
    /// </summary>
    public interface Iarticle
    {
        int insert(Model.article o);
        int del(int Id);
        int update(Model.article o);
        Model.article getById(int Id);
        IList<Model.article> getAll(int page, int pageSize, string title);
        int getCount(string title);
        IList<Model.article> getTextList(int page, int pageSize, int categoryId, int sh, int Author, string by);
        /// <summary>
        /// getPicList takes the same parameters in the same order as getTextList, so a call such as
        /// Program's (0, 10, categoryId, 1, 0, "id") fits either one.
        /// </summary>
        IList<Model.article> getPicList(int page, int pageSize, int categoryId, int sh, int Author, string by);
        IList<Model.article> getHotListByDate(int len, string pubDate, int categoryId);
        IList<Model.article> getHotListOnDays(int len, int df, int ds, int categoryId);
        IList<Model.article> getqList(string ids);
        Model.article getMaxMin(int Id, int categoryId, int vType);
        IList<Model.article> getxList(string kw1, string kw2, string kw3, int len, int categoryId, int Id);
        void updateHits(int Id);
        int getqCount(int categoryId, int sh, int Author);
        int getHitCount(int userId);
    }
}
