/*
 * Extension helpers for raising PropertyChanged. The ChangeAndNotify overloads compare a backing
 * field with a new value, assign it and raise the event only when the two differ, and return
 * whether a change happened. The property name comes either from CallerMemberName or from a lambda
 * such as () => this.Price. With a lambda, the member name becomes the event's property name and
 * the object the member is read from becomes its sender. GetPropertyName extracts only the name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TradeDiary.Common
{
#pragma warning disable CA1724 // Type names should not match namespaces
    public static class PropertyChangedHelper
#pragma warning restore CA1724 // Type names should not match namespaces
    {
        /// <summary>
        /// Called from a property setter, nameOf defaults to that setter's property name; it
        /// returns false and raises nothing when the values are equal under the type's default
        /// comparer.
        /// </summary>
        public static bool ChangeAndNotify<T>(this PropertyChangedEventHandler handler, ref T field, T value, object sender, [CallerMemberName] string nameOf = "")
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            Notify<T>(handler, sender, nameOf);
            return true;
        }

        /// <summary>
        /// Takes the sender from the lambda, not from a parameter, so the lambda must read a member
        /// directly from an object, for example () =&gt; this.Price.
        /// </summary>
        public static bool ChangeAndNotify<T>(this PropertyChangedEventHandler handler, ref T field, T value, Expression<Func<T>> memberExpression)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            Notify(handler, memberExpression);
            return true;
        }

        public static void Notify<T>(this PropertyChangedEventHandler handler, Expression<Func<T>> memberExpression)
        {
            // A null handler means there are no subscribers, so nothing is raised and the
            // expression is not even parsed.
            if (handler != null)
            {
                var info = GetMemberName(memberExpression);
                handler(info.Item2, new PropertyChangedEventArgs(info.Item1));
            }
        }
        public static void Notify<T>(this PropertyChangedEventHandler handler, object sender, string nameOf)
        {
            if (handler != null)
            {
                handler(sender, new PropertyChangedEventArgs(nameOf));
            }
        }

        public static Tuple<string, object> GetMemberName<T>(Expression<Func<T>> memberExpression)
        {
            if (memberExpression == null)
                throw new ArgumentNullException(nameof(memberExpression));
            var expressionBody = memberExpression.Body as MemberExpression;
            if (expressionBody == null)
                throw new ArgumentException("lambda must return a property");

            // Only a member read directly from a constant is accepted. A static member has a null
            // inner expression, and chained access such as () => a.b.Name has a member inner
            // expression; both end in ArgumentNullException.
            if (expressionBody.Expression is ConstantExpression constExpression)
            {
                // Compiling and invoking a lambda over the constant gives back the object that
                // owns the member, which is then used as the event sender.
                var result = Expression.Lambda(constExpression).Compile().DynamicInvoke();
                return new Tuple<string, object>(expressionBody.Member.Name, result);
            }
            else
                throw new ArgumentNullException(nameof(memberExpression));
        }
        
        /// <summary>
        /// Unlike GetMemberName, this accepts any member access, including static and chained ones,
        /// and returns only the last member's name.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> memberExpression)
        {
            if (memberExpression == null)
                throw new ArgumentNullException(nameof(memberExpression));
            var expressionBody = memberExpression.Body as MemberExpression;
            if (expressionBody == null)
                throw new ArgumentException("lambda must return a property");

            return expressionBody.Member.Name;
        }
    }
}
