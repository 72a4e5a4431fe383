using System;
using System.Linq.Expressions;

namespace FilterProps
{
    public interface IFilterExpression<T>
    {
        bool ItsDoAndFlag { get; }
        /// <summary>
        /// Expression tree, not delegate, so query providers can translate it.
        /// </summary>
        Expression<Func<T, bool>> ItsExpression { get; }
    }  //End interface IFilterExpression<T>

}  //End namespace FilterProps
