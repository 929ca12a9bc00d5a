/*
 * Writes debug log entries for an object's public properties, but only for those marked with
 * LogAttribute: either all of them at once or one named by the caller. Each entry reads the
 * prepend text, then the property name, then its current value, which is read by reflection at the
 * time of the call.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

namespace Lanbero.UI.Helpers
{
    /// <summary>
    /// Logger extensions to log only those which are marked for logging
    /// </summary>
    public static class LoggerExtensions
    {
        public static void LogProperties(
            this Microsoft.Extensions.Logging.ILogger logger, object obj, string prepend = "")
        {
            // GetProperties with no arguments returns only public properties, inherited ones
            // included.
            PropertyInfo[] properties = obj.GetType().GetProperties();
            foreach (var property in properties)
            {
                if (Attribute.IsDefined(property, typeof(LogAttribute)))
                {
                    logger.LogDebug($"{prepend}{property.Name} = {property.GetValue(obj)}");
                }
            }
        }

        public static void LogProperty(
            this Microsoft.Extensions.Logging.ILogger logger,
            object obj,
            string prepend = "",
            [CallerMemberName] string propertyName = null)
        {
            // Called from inside a property's getter or setter with no name given,
            // CallerMemberName fills in that property's name.
            PropertyInfo property = obj.GetType().GetProperty(propertyName);
            if (!Attribute.IsDefined(property, typeof(LogAttribute)))
            {
                return;
            }
            logger.LogDebug($"{prepend}{property.Name} = {property.GetValue(obj)}");
        }
    }
}
