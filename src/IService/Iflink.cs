/*
 * Declares the link store: insert, del, update, a lookup by id and an unpaged getAll.
 */
using System.Collections.Generic;
namespace IService
{
    /// <summary>
    /// 接口层:flink
    /// </summary>
    public interface Iflink
    {
        int insert(Model.flink o);
        int del(int Id);
        int update(Model.flink o);
        Model.flink getById(int Id);
        IList<Model.flink> getAll();
    }
}
