/*
 * Turns any object into a JSON string through one static method; the class keeps no state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Script.Serialization;

public class Common
{
    public Common()
    {
    }

    /// <summary>
    /// Return Json
    /// </summary>
    /// <param name="o">object</param>
    /// <returns>String</returns>
    public static string ReturnJson(object o)
    {
        // A fresh serializer per call means nothing is shared between calls.
        JavaScriptSerializer serializer = new JavaScriptSerializer();
        return serializer.Serialize(o);
    }

}
