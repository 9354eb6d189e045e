/*
 * Combines one-parameter boolean lambda expressions into one lambda. Or and And keep the first
 * expression's parameter and call the second with it, so calls can be chained; True and False are
 * starting values.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static class PredicateBuilder
    {
        /// <summary>
        /// True is the neutral start for And chains, and False for Or chains.
        /// </summary>
        public static Expression<Func<T, bool>> True<T>() { return f => true; }
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1,
                              Expression<Func<T, bool>> expr2)
        {
            // The second lambda's body refers to its own parameter, so it is invoked with the
            // first lambda's parameter rather than merged in.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression
                  .Lambda<Func<T, bool>>(Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
        }
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1,
                               Expression<Func<T, bool>> expr2)
        {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            // AndAlso short-circuits, so the second predicate runs only when the first is true.
            return Expression
                  .Lambda<Func<T, bool>>(Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
