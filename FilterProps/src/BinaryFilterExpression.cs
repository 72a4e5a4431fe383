using System;
using System.Linq.Expressions;

namespace FilterProps
{
    /// <summary>
    /// A filter expression and whether it joins the other filters with AND rather than OR.
    /// </summary>
    public class BinaryFilterExpression<T> : IFilterExpression<T>
    {
        public BinaryFilterExpression(Expression<Func<T, bool>> expression, bool doAndFlag)
        {
            ItsExpression = expression;
            ItsDoAndFlag = doAndFlag;
        }

        public bool ItsDoAndFlag { get; private set; }

        public Expression<Func<T, bool>> ItsExpression { get; private set; }
    }  //End class BinaryFilterExpression<T>

}  //End namespace FilterProps
