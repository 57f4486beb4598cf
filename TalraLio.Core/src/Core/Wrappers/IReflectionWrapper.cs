/*
 * Reflection helpers: a type's custom attribute, its properties by binding flags, the attributes
 * on a property, optionally filtered by attribute type, and a version.
 */
using System;
using System.Reflection;

namespace TalraLio.Core.Wrappers
{
    public interface IReflectionWrapper
    {
        Attribute GetCustomAttribute(Type type, Type attributeType);
        PropertyInfo[] GetProperties(Type type, BindingFlags bindingFlags);
        object[] GetPropertyCustomAttributes(PropertyInfo propertyInfo, Type attributeType, bool inherit);
        object[] GetPropertyCustomAttributes(PropertyInfo propertyInfo, bool inherit);
        Version GetVersion();
    }
}
