// Stand-in for the PagedList package (not served on NuGet here): only the members that the
// member list and its pager call. One page of a list, with its number and the count of pages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    public interface IPagedList<T> : IEnumerable<T>
    {
        int PageNumber { get; }
        int PageCount { get; }
    }

    public class StaticPagedList<T> : List<T>, IPagedList<T>
    {
        public StaticPagedList(IEnumerable<T> source, int pageNumber, int pageSize)
        {
            var all = source.ToList();
            PageNumber = pageNumber;
            PageCount = (int)Math.Ceiling(all.Count / (double)pageSize);
            AddRange(all.Skip((pageNumber - 1) * pageSize).Take(pageSize));
        }

        public int PageNumber { get; }
        public int PageCount { get; }
    }

    public static class PagedListExtensions
    {
        public static IPagedList<T> ToPagedList<T>(this IEnumerable<T> source, int pageNumber, int pageSize)
        {
            return new StaticPagedList<T>(source, pageNumber, pageSize);
        }
    }
}
