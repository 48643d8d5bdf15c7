using System;
using System.Linq.Expressions;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    /// <summary>
    /// Property names taken from a lambda instead of a string literal, e.g. for comparing with
    /// PropertyChangedEventArgs.PropertyName: GetPropertyName(marker, m => m.X) gives "X".
    /// </summary>
    public static class PropertyNameHelper
    {
        /// <summary>
        /// The name of the member the expression reads; the instance only fixes the type. Throws
        /// when the expression is not a member access such as s => s.Name.
        /// </summary>
        public static string GetPropertyName<T, TProperty>(T instance, Expression<Func<T, TProperty>> expression)
        {
            return GetPropertyName(expression);
        }

        public static string GetPropertyName<T, TProperty>(Expression<Func<T, TProperty>> expression)
        {
            Expression body = expression.Body;
            // A value-type property read as object is wrapped in a conversion.
            if (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }

            if (body is MemberExpression member)
            {
                return member.Member.Name;
            }

            throw new ArgumentException("The expression must read a property, for example s => s.Name.", nameof(expression));
        }
    }
}
