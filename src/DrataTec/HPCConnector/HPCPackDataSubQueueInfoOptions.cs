/*
 * Extends DataSubQueueInfoOptions with two string lists, the submission filters and the activation
 * filters. Each getter accepts either a JSON array or a single string under its key and returns a
 * new list. Each setter writes an array, even for a single entry.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackDataSubQueueInfoOptions : DataSubQueueInfoOptions
	{
		public HPCPackDataSubQueueInfoOptions() : base()
		{
		}

		public HPCPackDataSubQueueInfoOptions(HPCPackDataSubQueueInfoOptions o) : base(o)
		{
		}

		public HPCPackDataSubQueueInfoOptions(JsonObject o) : base(o)
		{
		}

		public HPCPackDataSubQueueInfoOptions(DataSubQueueInfoOptions o) : base(o)
		{
		}

		public HPCPackDataSubQueueInfoOptions(BasicJsonObject o) : base(o)
		{
		}

		public List<string> getSubmissionFilters()
		{
			// Reads an array one index at a time with an empty-string fallback, so the list has
			// exactly as many entries as the array.
			if(isItemArray("SubmissionFilters"))
			{
				BasicJsonArray a = getItemArray("SubmissionFilters"); 
				List<string> x = new List<string>(); 
				for(int i = 0; i < a.size(); ++i)
				{ 
					x.Add(a.getItemString(i, "")); 
				} 
				return x;
			}

			// A lone string becomes a one-element list. Anything other than an array or a string
			// yields an empty list.
			if(isItemString("SubmissionFilters"))
			{
				return new List<string>() { getItemString("SubmissionFilters", "") };
			}

			return new List<string>();
		}

		public void setSubmissionFilters(List<string> value)
		{
			BasicJsonArray a = new BasicJsonArray();
			for(int i = 0; i < value.Count; ++i)
			{
				// The placeholder is appended first so that index i exists before setItemString
				// fills it, which keeps the array growing in step with i.
				a.appendItem(new BasicJsonValue());
				a.setItemString(i, value[i]);
			}
			setItemArray("SubmissionFilters", a);
		}

		public List<string> getActivationFilters()
		{
			// Handles the array or string under ActivationFilters the same way
			// getSubmissionFilters does.
			if(isItemArray("ActivationFilters"))
			{
				BasicJsonArray a = getItemArray("ActivationFilters"); 
				List<string> x = new List<string>(); 
				for(int i = 0; i < a.size(); ++i)
				{ 
					x.Add(a.getItemString(i, "")); 
				} 
				return x;
			}

			if(isItemString("ActivationFilters"))
			{
				return new List<string>() { getItemString("ActivationFilters", "") };
			}

			return new List<string>();
		}

		public void setActivationFilters(List<string> value)
		{
			// Writes an array even for zero entries: an empty list stores an empty array rather
			// than removing the key.
			BasicJsonArray a = new BasicJsonArray();
			for(int i = 0; i < value.Count; ++i)
			{
				a.appendItem(new BasicJsonValue());
				a.setItemString(i, value[i]);
			}
			setItemArray("ActivationFilters", a);
		}
	}
}
