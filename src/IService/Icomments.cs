/*
 * Declares the comment store: insert, del and update, a lookup by id, a paged list filtered by AId
 * and sh, a count, and commentSH.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:comments
    /// </summary>
    public interface Icomments
    {
        int insert(Model.comments o);
        int del(int Id);
        int update(Model.comments o);
        Model.comments getById(int Id);
        IList<Model.comments> getAll(int page, int pageSize, int AId, int sh);
        int getCount();
        int commentSH(int Id);
    }
}
