using System.Collections.Generic;
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from HPCPackHeadNodeListInfo.schema.json */
  public class HPCPackHeadNodeListInfo : InterProcess.Types.BasicJsonObject
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackHeadNodeListInfo() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackHeadNodeListInfo(HPCPackHeadNodeListInfo o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackHeadNodeListInfo(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackHeadNodeListInfo(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access HeadNodes */
    public List<string>  getHeadNodes       ()
    {
      // HeadNodes is accepted either as an array or, below, as a single string, so both shapes
      // read as a list.
      if (isItemArray("HeadNodes"))
        {
          InterProcess.Types.BasicJsonArray v = getItemArray("HeadNodes");
          List<string> o = new List<string>();
          // Non-string array entries become "" rather than being skipped, so the list length
          // matches the array length.
          for (int i=0; i<v.size(); ++i) { o.Add(v.getItemString(i,"")); }
          return o;
        }
      else
        if (isItemString("HeadNodes"))
          {
            // A single string is wrapped as a one-element list; the setter always writes an array,
            // so this shape only comes from outside input.
            return new List<string>() { getItemString("HeadNodes","") };
          }
      // A missing or differently typed item yields an empty list, never null.
      return new List<string>();
    }

    /** \brief Item access HeadNodes with default value; if not specified the default value is: "" */
    public void     setHeadNodes       (List<string>   value) { InterProcess.Types.BasicJsonArray v = new InterProcess.Types.BasicJsonArray(); for (int i=0; i<value.Count; ++i) { v.appendItem(new InterProcess.Types.BasicJsonValue()); v.setItemString(i, value[i]); } setItemArray("HeadNodes"    , v); }
    /* This is not a really optional type, as it has a meaningful default value */
    #endregion
  }
}
