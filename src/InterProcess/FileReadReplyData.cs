/*
 * Returns the bytes of a read as an optional Base64 string under Data, decoded on each call to
 * getData.
 */
using InterProcess.Types;
using System;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileReadReplyData : MessageCommandReplyData
	{
		public FileReadReplyData() : base() { }
		public FileReadReplyData(FileReadReplyData o) : base(o) { }
		public FileReadReplyData(JsonObject o) : base(o) { }
		public FileReadReplyData(MessageCommandReplyData o) : base(o) { }

		public FileReadReplyData(BasicJsonObject o) : base(o) { }

		// Data: Optional<binary>
		public SimpleOptional<byte[]> getData()
		{
			if (isItemString("Data"))
			{
				// A string item is decoded from Base64, so "AQID" gives bytes {1, 2, 3}. Invalid
				// Base64 throws FormatException, and any non-string shape gives an empty optional.
				return new SimpleOptional<byte[]>(Convert.FromBase64String(getItemString("Data", "")));
			}
			else
			{
				return new SimpleOptional<byte[]>();
			}
		}

		public void setData(SimpleOptional<byte[]> value)
		{
			if (value)
			{
				setItemString("Data", Convert.ToBase64String(value.Value));
			}
			else
			{
				removeItem("Data");
			}
		}

	}
}
