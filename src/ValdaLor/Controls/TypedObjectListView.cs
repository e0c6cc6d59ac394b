using System;
using System.Linq.Expressions;
using System.Reflection;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A typed view of an ObjectListView whose rows are all of type T.
    /// </summary>
    public class TypedObjectListView<T> where T : class
    {
        public TypedObjectListView(ObjectListView olv)
        {
            ListView = olv;
        }

        public ObjectListView ListView { get; private set; }

        public TypedColumn<T> GetColumn(int index)
        {
            return new TypedColumn<T>(ListView.GetColumn(index));
        }

        /// <summary>
        /// Gives every column that has an AspectName and no AspectGetter a compiled getter for
        /// that property path of T, so rows are not read through reflection one by one.
        /// </summary>
        public void GenerateAspectGetters()
        {
            foreach (OLVColumn column in ListView.AllColumns)
            {
                if (column.AspectGetter != null || string.IsNullOrEmpty(column.AspectName)) continue;
                Func<T, object> getter = MakeGetter(column.AspectName);
                if (getter != null)
                    column.AspectGetter = x => x is T t ? getter(t) : null;
            }
        }

        private static Func<T, object> MakeGetter(string path)
        {
            ParameterExpression param = Expression.Parameter(typeof(T), "x");
            Expression body = param;
            Expression nullCheck = null;
            foreach (string part in path.Split('.'))
            {
                MemberInfo member = (MemberInfo)body.Type.GetProperty(part) ?? body.Type.GetField(part);
                if (member == null) return null;
                if (!body.Type.IsValueType)
                {
                    Expression isNull = Expression.Equal(body, Expression.Constant(null, body.Type));
                    nullCheck = nullCheck == null ? isNull : Expression.OrElse(nullCheck, isNull);
                }
                body = Expression.MakeMemberAccess(body, member);
            }
            Expression boxed = Expression.Convert(body, typeof(object));
            if (nullCheck != null)
                boxed = Expression.Condition(nullCheck, Expression.Constant(null, typeof(object)), boxed);
            return Expression.Lambda<Func<T, object>>(boxed, param).Compile();
        }
    }

    /// <summary>
    /// A column of a TypedObjectListView whose getter takes the row as a T.
    /// </summary>
    public class TypedColumn<T> where T : class
    {
        private readonly OLVColumn column;

        public TypedColumn(OLVColumn column)
        {
            this.column = column;
        }

        public Func<T, object> AspectGetter
        {
            set { column.AspectGetter = value == null ? (AspectGetterDelegate)null : x => x is T t ? value(t) : null; }
        }
    }
}
