/*
 * Declares a marker attribute with no data that can be placed only on properties.
 */
using System;
namespace Lanbero.UI.Helpers
{
    [AttributeUsage(AttributeTargets.Property)]
    public class LogAttribute : Attribute
    {
        public LogAttribute() { }
    }
}
