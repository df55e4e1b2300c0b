/*
 * Copies property values from one object to another by reflection, pairing properties by name and
 * exact type.
 */
using System.Reflection;

namespace Solredex.CC.DigitalHelper
{
    /// <summary>
    /// 对象之间的通用操作
    /// </summary>
    public static class Generic
    {
        /// <summary>
        /// 把 source 的每个可读属性复制到 target 中同名同类型的可写属性，返回 target
        /// </summary>
        public static object copyObject2Vo(object source, object target)
        {
            foreach (PropertyInfo sourceProperty in source.GetType().GetProperties())
            {
                PropertyInfo targetProperty = target.GetType().GetProperty(sourceProperty.Name);
                // A target property of another type is skipped, not converted: for example, int?
                // in one model and int in the other. A target property that cannot be written is
                // skipped too.
                if (sourceProperty.CanRead && targetProperty != null && targetProperty.CanWrite
                    && targetProperty.PropertyType == sourceProperty.PropertyType)
                {
                    // Values are assigned as they are, so reference-type values end up shared by
                    // source and target.
                    targetProperty.SetValue(target, sourceProperty.GetValue(source, null), null);
                }
            }
            return target;
        }
    }
}
