/*
 * Turns a string into an EQMSDataType by member name (case-sensitive) or numeric text, and
 * rethrows any parse failure, null included, as a plain Exception naming the input.
 */
using System;
using QMSData.Enums;

namespace QMSData.Convertor
{
    public class QMSEnumParser
    {
        #region QMSDataType
        public static EQMSDataType ToQMSDataType(string type)
        {
            try
            {
                return (EQMSDataType)Enum.Parse(typeof(EQMSDataType), type);
            }
            catch (Exception)
            {
                throw new Exception("Invalid QMS data type [" + type + "]");
            }
        }
        #endregion
    }
}
