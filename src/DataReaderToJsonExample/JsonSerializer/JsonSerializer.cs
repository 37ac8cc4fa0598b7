using System;
using System.Data.Common;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;


namespace DataReaderToJsonExample.JsonSerializer
{
    /// <summary>
    /// Supported types of the JSON serializer
    /// </summary>
    public enum SupportedJsonParserTypes
    {
        /// <summary>
        /// Customized JSON parser optimized for Ado.net
        /// </summary>
        WestWindJsonSerializer,

        /// <summary>
        /// Wrapper for JSON.NET
        /// </summary>
        JsonNet,

        /// <summary>
        /// Wrapper for JavaScriptSerializer
        /// </summary>
        JavaScriptSerializer
    }


    /// <summary>
    /// Interface that JSON serializers have to implement in order to be used as Serializers
    /// by the JsonDataReader
    /// </summary>
    public interface IJsonSerializer
    {


        /// <summary>
        /// serializes an object instance to a JSON string
        /// </summary>
        /// <param name="value">Object to serialize</param>
        string Serialize(object value);


        /// <summary>
        /// Deserializes a JSON string into an object type
        /// </summary>
        /// <param name="jsonString">JSON string to deserialize</param>
        /// <param name="type">Type of the object to Deserialize</param>
        /// <returns>Instance of the deserialized object</returns>
        object Deserialize(string jsonString, Type type);

        /// <summary>
        /// Determines the output format of Date values. See JsonDateEncodingModes enum
        /// values for options
        /// </summary>
        JsonDateEncodingModes DateSerializationMode { get; set; }

        /// <summary>
        /// Term passed to serializer that may optionally be obeyed if support
        /// for formatted output is available. Indentation is typically 4 spaces
        /// and linefeeds added around properties.
        /// </summary>

        bool FormatJsonOutput { get; set; }

    }

    /// <summary>
    /// Each mode has an explicit integer, so renumbering changes what an integer cast to or from
    /// this enum means. NewDateExpression is 0, so it is the default for an unassigned field or
    /// property of this type. The MsAjax form wraps the value between backslash-escaped slashes, so
    /// the serialized output holds the escaped \/ sequence rather than a bare slash.
    /// </summary>
    public enum JsonDateEncodingModes
    {
        /// <summary>
        /// New Date expression. Ex: var date = new Date(yyyy,mm,dd,hh,mm,ss)
        /// </summary>
        NewDateExpression = 0,

        /// <summary>
        /// Microsoft AJAX format: \/Date(TICKSDATA+TZOFFSET)\/. Ex: \/Date(8794271992000-0700)\/
        /// </summary>
        MsAjax = 1,

        /// <summary>
        /// Date passed as string in ISO format
        /// </summary>
        Iso = 2
    }
}
