using System;

namespace Sydano.Communication.Robot
{
    /// <summary>
    /// Holds one parsed reply from the controller helper program; VarValue carries the raw value
    /// with a type suffix such as "_Int" or "_Real".
    /// </summary>
    public struct SydanoFRCVarResponse
    {

        /// <summary>
        /// Gets  the sydano  f r  c  var  response  var  value  parsed  type.
        /// </summary>
        public Type ParsedValueType
        {
            get
            {
                // An empty or null VarValue yields no type, matching ParseVarValue, which then
                // returns null.
                if(string.IsNullOrEmpty(VarValue))
                {
                    return null;
                }
                else if(VarValue.EndsWith("_Boolean"))
                {
                    // Nullable types are returned so a caller can tell a failed parse in
                    // ParseVarValue from a real default value.
                    return typeof(bool?);
                }
                else if (VarValue.EndsWith("_Int"))
                {
                    return typeof(int?);
                }
                else if (VarValue.EndsWith("_Real"))
                {
                    return typeof(float?);
                }
                else if (VarValue.EndsWith("_String"))
                {
                    return typeof(string);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Gets  the sydano  f r  c  var  response  var  value  parsed.
        /// </summary>
        public object ParseVarValue
        {
            get
            {
                if(string.IsNullOrEmpty(VarValue))
                {
                    return null;
                }
                else if (VarValue.EndsWith("_Boolean"))
                {
                    // Only a value beginning with "True" counts as true; any other text ending in
                    // "_Boolean", including "TRUE_Boolean", gives false.
                    return VarValue.StartsWith("True");
                }
                else if (VarValue.EndsWith("_Int"))
                {
                    int num = 0;
                    // Replace strips every occurrence of the suffix, not only the trailing one;
                    // for example "42_Int" parses to 42, and text that fails int.TryParse returns
                    // null rather than 0.
                    if(int.TryParse(VarValue.Replace("_Int",string.Empty),out num))
                    {
                        return num;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (VarValue.EndsWith("_Real"))
                {
                    float num = 0;
                    // The controller writes a decimal point whatever the machine's regional settings.
                    if (float.TryParse(VarValue.Replace("_Real", string.Empty), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out num))
                    {
                        return num;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (VarValue.EndsWith("_String"))
                {
                    // Every "_String" inside the value is removed as well as the suffix, so a
                    // value containing that text comes back shortened.
                    return VarValue.Replace("_String", string.Empty);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A sydano  f r  c  var  response  operation  ok
        /// </summary>
        public bool OperationOk;

        /// <summary>
        /// structure of sydano  f r  c  var  response  var value
        /// </summary>
        public string VarValue;

        /// <summary>
        /// A sydano  f r  c  var  response  error message
        /// </summary>
        public string ErrorMsg;

    }
}
