/*
 * Defines the typed JSON messages exchanged between processes, each a thin wrapper over the shared
 * JSON object base whose getters and setters read and write named keys. A progress message carries
 * its kind in a "ProgressType" string, and each kind-specific subclass fixes that kind when built
 * empty and adds a typed "Data" accessor. A received message can be read first as the general
 * progress type and then rebuilt as the matching subclass through its constructor from
 * MessageProgress. The storage classes treat JSON objects as maps, keyed first by a dotted version
 * string and then by operating-system name. The last two classes are version types built on the
 * shared version base.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace InterProcess
{
	// InterProcess.ProgressData

	public class ProgressData : InterProcess.Types.BasicJsonObject
	{
		/// <summary>
		/// Every class here repeats these four constructor forms: empty, from the same class, from
		/// a raw System.Text.Json JsonObject, and from any BasicJsonObject. All except the empty
		/// one pass their argument straight to the base.
		/// </summary>
		public ProgressData()
			: base()
		{
		}

		public ProgressData(ProgressData o)
			: base(o)
		{
		}

		public ProgressData(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public ProgressData(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}
	}

	// InterProcess.MessageProgress

	public class MessageProgress : InterProcess.Types.BasicJsonObject
	{
		/// <summary>
		/// Writes None explicitly, so even an empty progress message carries a "ProgressType" key.
		/// </summary>
		public MessageProgress()
		{
			setProgressType(InterProcess.ProgressType.None);
		}

		/// <summary>
		/// Each subclass's parameterless constructor calls this overload with its own fixed kind.
		/// The implicit base constructor runs first, and the kind is written afterwards.
		/// </summary>
		public MessageProgress(InterProcess.ProgressType valProgressType)
		{
			setProgressType(valProgressType);
		}

		/// <summary>
		/// The copying constructors leave "ProgressType" untouched, so the result keeps whatever
		/// kind the source held. This also holds when a subclass is built from a message of a
		/// different kind.
		/// </summary>
		public MessageProgress(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgress(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgress(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// InterProcess.ProgressType ProgressType

		public InterProcess.ProgressType getProgressType()
		{
			// The kind is stored as text and parsed back through the helper, with None as the
			// fallback value.
			return InterProcess.ProgressType_Helper.fromString(getItemString("ProgressType", ""), InterProcess.ProgressType.None);
		}

		public void setProgressType(InterProcess.ProgressType value)
		{
			// The kind goes onto the wire as the helper's string form, not as a number.
			setItemString("ProgressType", InterProcess.ProgressType_Helper.toString(value));
		}
	}

	// InterProcess.MessageProgressCustomProgressData

	public class MessageProgressCustomProgressData : InterProcess.Types.BasicJsonObject
	{
		public MessageProgressCustomProgressData()
			: base()
		{
		}

		public MessageProgressCustomProgressData(MessageProgressCustomProgressData o)
			: base(o)
		{
		}

		public MessageProgressCustomProgressData(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressCustomProgressData(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// Endianness Endianness

		public Endianness getEndianness()
		{
			// Parsed from its stored string form through the helper, with Unknown as the fallback
			// value.
			return Endianness_Helper.fromString(getItemString("Endianness", ""), Endianness.Unknown);
		}

		public void setEndianness(Endianness value)
		{
			setItemString("Endianness", Endianness_Helper.toString(value));
		}

		// string Type

		public string getType()
		{
			// Free text with an empty-string default; nothing here checks it against a set of
			// known types.
			return getItemString("Type", "");
		}

		public void setType(string value)
		{
			setItemString("Type", value);
		}

		// byte[] Data

		public byte[] getData()
		{
			// The bytes are stored as Base64 text. A missing key gives an empty string, and
			// Convert.FromBase64String("") returns an empty array. Text that is not valid Base64
			// throws FormatException.
			return System.Convert.FromBase64String(getItemString("Data", ""));
		}

		public void setData(byte[] value)
		{
			// For example, the bytes {1, 2, 3} are stored as "AQID". A null array makes
			// Convert.ToBase64String throw ArgumentNullException.
			setItemString("Data", System.Convert.ToBase64String(value));
		}
	}

	// InterProcess.MessageProgressCustomProgress

	public class MessageProgressCustomProgress : MessageProgress
	{
		/// <summary>
		/// Built empty, this message has ProgressType Custom and no "Data" key until setData is
		/// called.
		/// </summary>
		public MessageProgressCustomProgress()
			: base(InterProcess.ProgressType.Custom)
		{
		}

		public MessageProgressCustomProgress(MessageProgressCustomProgress o)
			: base(o)
		{
		}

		public MessageProgressCustomProgress(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		/// <summary>
		/// This is the path for turning a message first read as plain MessageProgress into this
		/// typed view. Its ProgressType is not checked against Custom.
		/// </summary>
		public MessageProgressCustomProgress(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressCustomProgress(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// InterProcess.MessageProgressCustomProgressData Data

		public InterProcess.MessageProgressCustomProgressData getData()
		{
			// Wraps whatever the base returns for the nested "Data" object in the payload type, so
			// its Endianness, Type and Data can be read.
			return new InterProcess.MessageProgressCustomProgressData(getItemObject("Data"));
		}

		public void setData(InterProcess.MessageProgressCustomProgressData value)
		{
			setItemObject("Data", value);
		}
	}

	// InterProcess.MessageProgressTotalProgressSteps

	public class MessageProgressTotalProgressSteps : MessageProgress
	{
		public MessageProgressTotalProgressSteps()
			: base(InterProcess.ProgressType.TotalProgressSteps)
		{
		}

		public MessageProgressTotalProgressSteps(MessageProgressTotalProgressSteps o)
			: base(o)
		{
		}

		public MessageProgressTotalProgressSteps(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressTotalProgressSteps(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressTotalProgressSteps(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// int Data

		public int getData()
		{
			// A missing "Data" key reads as 0.
			return getItemInt32("Data", 0);
		}

		public void setData(int value)
		{
			setItemInt32("Data", value);
		}
	}

	// InterProcess.MessageProgressProgressStep

	public class MessageProgressProgressStep : MessageProgress
	{
		public MessageProgressProgressStep()
			: base(InterProcess.ProgressType.ProgressStep)
		{
		}

		public MessageProgressProgressStep(MessageProgressProgressStep o)
			: base(o)
		{
		}

		public MessageProgressProgressStep(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressProgressStep(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressProgressStep(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// int Data

		public int getData()
		{
			// Same integer payload shape as the total-steps message; only the fixed ProgressType
			// tells the two apart on the wire.
			return getItemInt32("Data", 0);
		}

		public void setData(int value)
		{
			setItemInt32("Data", value);
		}
	}

	// InterProcess.MessageProgressAddToTotalProgressSteps

	public class MessageProgressAddToTotalProgressSteps : MessageProgress
	{
		public MessageProgressAddToTotalProgressSteps()
			: base(InterProcess.ProgressType.AddToTotalProgressSteps)
		{
		}

		public MessageProgressAddToTotalProgressSteps(MessageProgressAddToTotalProgressSteps o)
			: base(o)
		{
		}

		public MessageProgressAddToTotalProgressSteps(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressAddToTotalProgressSteps(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressAddToTotalProgressSteps(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// int Data

		public int getData()
		{
			// Integer payload with a 0 default when "Data" is absent.
			return getItemInt32("Data", 0);
		}

		public void setData(int value)
		{
			setItemInt32("Data", value);
		}
	}

	// InterProcess.MessageProgressIncrementProgressSteps

	public class MessageProgressIncrementProgressSteps : MessageProgress
	{
		public MessageProgressIncrementProgressSteps()
			: base(InterProcess.ProgressType.IncrementProgressSteps)
		{
		}

		public MessageProgressIncrementProgressSteps(MessageProgressIncrementProgressSteps o)
			: base(o)
		{
		}

		public MessageProgressIncrementProgressSteps(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressIncrementProgressSteps(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressIncrementProgressSteps(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// int Data

		public int getData()
		{
			// Integer payload with a 0 default when "Data" is absent.
			return getItemInt32("Data", 0);
		}

		public void setData(int value)
		{
			setItemInt32("Data", value);
		}
	}

	// InterProcess.MessageProgressFinished

	public class MessageProgressFinished : MessageProgress
	{
		public MessageProgressFinished()
			: base(InterProcess.ProgressType.Finished)
		{
		}

		public MessageProgressFinished(MessageProgressFinished o)
			: base(o)
		{
		}

		public MessageProgressFinished(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressFinished(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressFinished(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// bool Data

		public bool getData()
		{
			// A missing "Data" key reads as false.
			return getItemBool("Data", false);
		}

		public void setData(bool value)
		{
			setItemBool("Data", value);
		}
	}

	// InterProcess.MessageProgressDisableTimeEstimates

	public class MessageProgressDisableTimeEstimates : MessageProgress
	{
		/// <summary>
		/// Has no payload accessor; the message is identified only by its ProgressType.
		/// </summary>
		public MessageProgressDisableTimeEstimates()
			: base(InterProcess.ProgressType.DisableTimeEstimates)
		{
		}

		public MessageProgressDisableTimeEstimates(MessageProgressDisableTimeEstimates o)
			: base(o)
		{
		}

		public MessageProgressDisableTimeEstimates(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressDisableTimeEstimates(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressDisableTimeEstimates(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}
	}

	// InterProcess.MessageProgressEnableTimeEstimates

	public class MessageProgressEnableTimeEstimates : MessageProgress
	{
		/// <summary>
		/// Has no payload accessor; like the disable message, only the ProgressType is meaningful.
		/// </summary>
		public MessageProgressEnableTimeEstimates()
			: base(InterProcess.ProgressType.EnableTimeEstimates)
		{
		}

		public MessageProgressEnableTimeEstimates(MessageProgressEnableTimeEstimates o)
			: base(o)
		{
		}

		public MessageProgressEnableTimeEstimates(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressEnableTimeEstimates(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressEnableTimeEstimates(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}
	}

	// InterProcess.MessageProgressMemoryUsage

	public class MessageProgressMemoryUsage : MessageProgress
	{
		public MessageProgressMemoryUsage()
			: base(InterProcess.ProgressType.MemoryUsage)
		{
		}

		public MessageProgressMemoryUsage(MessageProgressMemoryUsage o)
			: base(o)
		{
		}

		public MessageProgressMemoryUsage(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressMemoryUsage(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressMemoryUsage(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// double Data

		public double getData()
		{
			// Stored as a JSON double; a missing "Data" key reads as 0.0.
			return getItemDouble("Data", 0.0);
		}

		public void setData(double value)
		{
			setItemDouble("Data", value);
		}
	}

	// InterProcess.MessageProgressExitCodeData

	public class MessageProgressExitCodeData : InterProcess.Types.BasicJsonObject
	{
		public MessageProgressExitCodeData()
			: base()
		{
		}

		public MessageProgressExitCodeData(MessageProgressExitCodeData o)
			: base(o)
		{
		}

		public MessageProgressExitCodeData(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressExitCodeData(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// int ExitCode

		public int getExitCode()
		{
			// Without an "ExitCode" key this reads 0, the same value as an explicit 0 exit code.
			return getItemInt32("ExitCode", 0);
		}

		public void setExitCode(int value)
		{
			setItemInt32("ExitCode", value);
		}

		// bool Cancelled

		public bool getCancelled()
		{
			// A missing "Cancelled" key reads as false.
			return getItemBool("Cancelled", false);
		}

		public void setCancelled(bool value)
		{
			setItemBool("Cancelled", value);
		}
	}

	// InterProcess.MessageProgressExitCode

	public class MessageProgressExitCode : MessageProgress
	{
		public MessageProgressExitCode()
			: base(InterProcess.ProgressType.ExitCode)
		{
		}

		public MessageProgressExitCode(MessageProgressExitCode o)
			: base(o)
		{
		}

		public MessageProgressExitCode(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressExitCode(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressExitCode(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// InterProcess.MessageProgressExitCodeData Data

		public InterProcess.MessageProgressExitCodeData getData()
		{
			// The payload is a nested object with ExitCode and Cancelled, not a bare number.
			return new InterProcess.MessageProgressExitCodeData(getItemObject("Data"));
		}

		public void setData(InterProcess.MessageProgressExitCodeData value)
		{
			setItemObject("Data", value);
		}
	}

	// InterProcess.MessageProgressAddSubProgressData

	public class MessageProgressAddSubProgressData : InterProcess.Types.BasicJsonObject
	{
		public MessageProgressAddSubProgressData()
			: base()
		{
		}

		public MessageProgressAddSubProgressData(MessageProgressAddSubProgressData o)
			: base(o)
		{
		}

		public MessageProgressAddSubProgressData(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressAddSubProgressData(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// string Name

		public string getName()
		{
			// Empty-string default, as for NewSubProgress below.
			return getItemString("Name", "");
		}

		public void setName(string value)
		{
			setItemString("Name", value);
		}

		// string NewSubProgress

		public string getNewSubProgress()
		{
			return getItemString("NewSubProgress", "");
		}

		public void setNewSubProgress(string value)
		{
			setItemString("NewSubProgress", value);
		}

		// InterProcess.ProgressStyle ProgressStyle

		public InterProcess.ProgressStyle getProgressStyle()
		{
			// Parsed through the helper with Unknown as the fallback value.
			return InterProcess.ProgressStyle_Helper.fromString(getItemString("ProgressStyle", ""), InterProcess.ProgressStyle.Unknown);
		}

		public void setProgressStyle(InterProcess.ProgressStyle value)
		{
			setItemString("ProgressStyle", InterProcess.ProgressStyle_Helper.toString(value));
		}

		// bool IsChild

		public bool getIsChild()
		{
			// A missing "IsChild" key reads as false.
			return getItemBool("IsChild", false);
		}

		public void setIsChild(bool value)
		{
			setItemBool("IsChild", value);
		}
	}

	// InterProcess.MessageProgressAddSubProgress

	public class MessageProgressAddSubProgress : MessageProgress
	{
		/// <summary>
		/// Paired with the remove message below, whose Data is a single string rather than this
		/// nested object.
		/// </summary>
		public MessageProgressAddSubProgress()
			: base(InterProcess.ProgressType.AddSubProgress)
		{
		}

		public MessageProgressAddSubProgress(MessageProgressAddSubProgress o)
			: base(o)
		{
		}

		public MessageProgressAddSubProgress(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressAddSubProgress(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressAddSubProgress(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// InterProcess.MessageProgressAddSubProgressData Data

		public InterProcess.MessageProgressAddSubProgressData getData()
		{
			return new InterProcess.MessageProgressAddSubProgressData(getItemObject("Data"));
		}

		public void setData(InterProcess.MessageProgressAddSubProgressData value)
		{
			setItemObject("Data", value);
		}
	}

	// InterProcess.MessageProgressRemoveSubProgress

	public class MessageProgressRemoveSubProgress : MessageProgress
	{
		public MessageProgressRemoveSubProgress()
			: base(InterProcess.ProgressType.RemoveSubProgress)
		{
		}

		public MessageProgressRemoveSubProgress(MessageProgressRemoveSubProgress o)
			: base(o)
		{
		}

		public MessageProgressRemoveSubProgress(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressRemoveSubProgress(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressRemoveSubProgress(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// string Data

		public string getData()
		{
			// The payload is one string, with an empty-string default.
			return getItemString("Data", "");
		}

		public void setData(string value)
		{
			setItemString("Data", value);
		}
	}

	// InterProcess.MessageProgressGenericMessage

	public class MessageProgressGenericMessage : MessageProgress
	{
		/// <summary>
		/// Has no parameterless form, so callers must choose the kind. Any ProgressType can be
		/// paired with a string payload this way.
		/// </summary>
		public MessageProgressGenericMessage(InterProcess.ProgressType valProgressType)
		{
			setProgressType(valProgressType);
		}

		public MessageProgressGenericMessage(MessageProgressGenericMessage o)
			: base(o)
		{
		}

		public MessageProgressGenericMessage(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		/// <summary>
		/// Lets any received progress message be read with a string "Data", whatever its kind.
		/// </summary>
		public MessageProgressGenericMessage(MessageProgress o)
			: base(o)
		{
		}

		public MessageProgressGenericMessage(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// string Data

		public string getData()
		{
			return getItemString("Data", "");
		}

		public void setData(string value)
		{
			setItemString("Data", value);
		}
	}

	// InterProcess.MessageProgressInfo

	public class MessageProgressInfo : InterProcess.Types.BasicJsonObject
	{
		public MessageProgressInfo()
			: base()
		{
		}

		/// <summary>
		/// Writes no "SubProgress" key, so getSubProgress on the result returns an empty list.
		/// </summary>
		public MessageProgressInfo(InterProcess.MessageProgress valProgress, System.DateTime valTimeStamp)
		{
			setProgress(valProgress);
			setTimeStamp(valTimeStamp);
		}

		/// <summary>
		/// Progress and timestamp are written as in the two-argument form; the list is then stored
		/// as a JSON array.
		/// </summary>
		public MessageProgressInfo(InterProcess.MessageProgress valProgress, System.DateTime valTimeStamp, List<string> valSubProgress)
		{
			setProgress(valProgress);
			setTimeStamp(valTimeStamp);
			setSubProgress(valSubProgress);
		}

		public MessageProgressInfo(MessageProgressInfo o)
			: base(o)
		{
		}

		public MessageProgressInfo(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public MessageProgressInfo(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// DateTime TimeStamp

		public System.DateTime getTimeStamp()
		{
			// A stored value ends in "Z", so RoundtripKind parses it back with Kind Utc. A missing
			// key yields "", and DateTime.Parse then throws FormatException.
			return System.DateTime.Parse(getItemString("TimeStamp", ""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
		}

		public void setTimeStamp(System.DateTime value)
		{
			// Converted to UTC and written to millisecond precision, so finer ticks are lost on a
			// round trip. A value of Kind Unspecified is treated as local time by ToUniversalTime.
			setItemString("TimeStamp", value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture));
		}

		// InterProcess.MessageProgress Progress

		public InterProcess.MessageProgress getProgress()
		{
			// Always comes back as the general MessageProgress. Callers read getProgressType and
			// then rebuild the matching subclass from it.
			return new InterProcess.MessageProgress(getItemObject("Progress"));
		}

		public void setProgress(InterProcess.MessageProgress value)
		{
			setItemObject("Progress", value);
		}

		// Multiple string SubProgress

		public List<string> getSubProgress()
		{
			// Accepts three stored shapes: an array, a single string, or neither.
			if (isItemArray("SubProgress"))
			{
				var el = getItemArray("SubProgress");
				List<string> result = new List<string>();
				for (int i = 0; i < el.size(); i++)
				{
					// Each element is read with an empty-string default.
					result.Add(el.getItemString(i, ""));
				}
				return result;
			}
			else if (isItemString("SubProgress"))
			{
				// A lone string is returned as a one-element list.
				return new List<string> { getItemString("SubProgress", "") };
			} 
			else
			{
				// A missing key, or a value that is neither an array nor a string, gives an empty
				// list rather than null.
				return new List<string>();
			}
		}

		/// <summary>
		/// Always writes an array, even for zero or one element. A null list throws
		/// NullReferenceException at value.Count.
		/// </summary>
		public void setSubProgress(List<string> value)
		{
			var el = new InterProcess.Types.BasicJsonArray();
			for (int i = 0; i < value.Count; i++)
			{
				// A placeholder is appended first so that index i exists before setItemString
				// fills it.
				el.appendItem(new InterProcess.Types.BasicJsonValue());
				el.setItemString(i, value[i]);
			}
			// Replaces any earlier "SubProgress" value, whichever shape it had.
			setItemArray("SubProgress", el);
		}
	}

	// InterProcess.HeartBeatInfo

	public class HeartBeatInfo : InterProcess.Types.BasicJsonObject
	{
		public HeartBeatInfo()
			: base()
		{
		}

		public HeartBeatInfo(HeartBeatInfo o)
			: base(o)
		{
		}

		public HeartBeatInfo(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public HeartBeatInfo(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// long HeartBeatInterval

		public long getHeartBeatInterval()
		{
			// A missing key reads as 300000, not 0.
			return getItemInt64("HeartBeatInterval", 300000);
		}

		public void setHeartBeatInterval(long value)
		{
			setItemInt64("HeartBeatInterval", value);
		}

		// InterProcess.Types.SimpleOptional<long> RemoteHeartBeatTimeOut

		public InterProcess.Types.SimpleOptional<long> getRemoteHeartBeatTimeOut()
		{
			// Present only when the stored value is an Int64. Otherwise the result is an empty
			// optional, not 0.
			if (isItemInt64("RemoteHeartBeatTimeOut"))
			{
				return new InterProcess.Types.SimpleOptional<long>(getItemInt64("RemoteHeartBeatTimeOut", 0));
			} else {
				return new InterProcess.Types.SimpleOptional<long>();
			}
		}

		public void setRemoteHeartBeatTimeOut(InterProcess.Types.SimpleOptional<long> value)
		{
			// An empty optional removes the key instead of writing a placeholder, so absence is
			// how "not set" travels.
			if (value.HasValue)
			{
				setItemInt64("RemoteHeartBeatTimeOut", value.Value);
			} else {
				removeItem("RemoteHeartBeatTimeOut");
			}
		}
	}

	// InterProcess.StorageClientMappingInfo

	public class StorageClientMappingInfo : InterProcess.Types.BasicJsonObject
	{
		public StorageClientMappingInfo()
			: base()
		{
		}

		public StorageClientMappingInfo(StorageClientMappingInfo o)
			: base(o)
		{
		}

		public StorageClientMappingInfo(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public StorageClientMappingInfo(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// string Type

		public string getType()
		{
			// The three accessors in this class are plain strings with empty-string defaults.
			return getItemString("Type", "");
		}

		public void setType(string value)
		{
			setItemString("Type", value);
		}

		// string MountedPath

		public string getMountedPath()
		{
			return getItemString("MountedPath", "");
		}

		public void setMountedPath(string value)
		{
			setItemString("MountedPath", value);
		}

		// string ServicePath

		public string getServicePath()
		{
			return getItemString("ServicePath", "");
		}

		public void setServicePath(string value)
		{
			setItemString("ServicePath", value);
		}
	}

	// InterProcess.StorageRootOSInfo

	public class StorageRootOSInfo : InterProcess.Types.BasicJsonObject
	{
		public StorageRootOSInfo()
			: base()
		{
		}

		public StorageRootOSInfo(StorageRootOSInfo o)
			: base(o)
		{
		}

		public StorageRootOSInfo(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public StorageRootOSInfo(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		/// <summary>
		/// Unknown is the key used when getStorageRootPath wraps a plain string path.
		/// </summary>
		public static Utilities.OperatingSystem defaultKey()
		{
			return Utilities.OperatingSystem.Unknown;
		}

		/// <summary>
		/// The JSON object is used as a map whose property names are operating-system strings.
		/// </summary>
		public List<Utilities.OperatingSystem> allMapItemKeys()
		{
			List<Utilities.OperatingSystem> result = new List<Utilities.OperatingSystem>();
			foreach(string key in allItemKeys())
			{
				// A key the helper cannot parse comes back as Unknown.
				result.Add(Utilities.OperatingSystem_Helper.fromString(key, Utilities.OperatingSystem.Unknown));
			}
			return result;
		}

		/// <summary>
		/// Values are read in key order, with an empty-string default for any that are not strings.
		/// </summary>
		public List<string> allMapItems()
		{
			List<string> result = new List<string>();
			foreach(string key in allItemKeys())
			{
				result.Add(getItemString(key, ""));
			}
			return result;
		}

		/// <summary>
		/// Checks only that the key exists, whatever type its value has.
		/// </summary>
		public bool isMapItem(Utilities.OperatingSystem key)
		{
			string keyString = Utilities.OperatingSystem_Helper.toString(key);
			return isItem(keyString);
		}

		/// <summary>
		/// A key holding a non-string value gives an empty optional, just as a missing key does.
		/// </summary>
		public InterProcess.Types.SimpleOptional<string> getMapItem(Utilities.OperatingSystem key)
		{
			string keyString = Utilities.OperatingSystem_Helper.toString(key);
			if (isItemString(keyString))
			{
				return new InterProcess.Types.SimpleOptional<string>(getItemString(keyString, ""));
			}
			else
			{
				return new InterProcess.Types.SimpleOptional<string>();
			}
		}

		/// <summary>
		/// An existing entry for the same key is overwritten.
		/// </summary>
		public void setMapItem(Utilities.OperatingSystem key, string value)
		{
			string keyString = Utilities.OperatingSystem_Helper.toString(key);
			setItemString(keyString, value);
		}

		public void removeMapItem(Utilities.OperatingSystem key)
		{
			string keyString = Utilities.OperatingSystem_Helper.toString(key);
			removeItem(keyString);
		}

		/// <summary>
		/// Dictionary keys are already unique, so each one becomes exactly one JSON property.
		/// </summary>
		public static StorageRootOSInfo fromMap(Dictionary<Utilities.OperatingSystem, string> value)
		{
			StorageRootOSInfo result = new StorageRootOSInfo();
			foreach (var kv in value)
			{
				result.setMapItem(kv.Key, kv.Value);
			}
			return result;
		}

		/// <summary>
		/// Keys come back through the string helper, so entries are matched by their stored string
		/// form. Stored keys that parse to the same key give one entry, and keys this side cannot
		/// parse give none unless "Unknown" itself is stored.
		/// </summary>
		public Dictionary<Utilities.OperatingSystem, string> toMap()
		{
			Dictionary<Utilities.OperatingSystem, string> result = new Dictionary<Utilities.OperatingSystem, string>();
			foreach(Utilities.OperatingSystem key in allMapItemKeys())
			{
				InterProcess.Types.SimpleOptional<string> item = getMapItem(key);
				// The optional is tested directly, so only string-valued entries are copied.
				if (item) result[key] = item.Value;
			}
			return result;
		}
	}

	// InterProcess.StorageRootInfo

	public class StorageRootInfo : InterProcess.Types.BasicJsonObject
	{
		public StorageRootInfo()
			: base()
		{
		}

		public StorageRootInfo(StorageRootInfo o)
			: base(o)
		{
		}

		public StorageRootInfo(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public StorageRootInfo(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		/// <summary>
		/// An empty version is the key used when getStorageRootPath wraps a plain string path.
		/// </summary>
		public static InterProcess.Types.ApplicationVersion defaultKey()
		{
			return new InterProcess.Types.ApplicationVersion(new uint[] {});
		}

		/// <summary>
		/// The map's property names are dotted version strings, each parsed back with '.' as the
		/// separator.
		/// </summary>
		public List<InterProcess.Types.ApplicationVersion> allMapItemKeys()
		{
			List<InterProcess.Types.ApplicationVersion> result = new List<InterProcess.Types.ApplicationVersion>();
			foreach(string key in allItemKeys())
			{
				result.Add(InterProcess.Types.ApplicationVersion.fromString(key, '.'));
			}
			return result;
		}

		public List<StorageRootOSInfo> allMapItems()
		{
			List<StorageRootOSInfo> result = new List<StorageRootOSInfo>();
			foreach(string key in allItemKeys())
			{
				// Each value is wrapped as a per-OS map.
				result.Add(new StorageRootOSInfo(getItemObject(key)));
			}
			return result;
		}

		public bool isMapItem(InterProcess.Types.ApplicationVersion key)
		{
			// Lookup uses the version's printed form, so a stored key is found only if parsing and
			// printing it gives back the same text.
			string keyString = key.toString('.');
			return isItem(keyString);
		}

		public InterProcess.Types.SimpleOptional<StorageRootOSInfo> getMapItem(InterProcess.Types.ApplicationVersion key)
		{
			string keyString = key.toString('.');
			// Only object values count as entries; any other JSON type gives an empty optional.
			if (isItemObject(keyString))
			{
				return new InterProcess.Types.SimpleOptional<StorageRootOSInfo>(new StorageRootOSInfo(getItemObject(keyString)));
			}
			else
			{
				return new InterProcess.Types.SimpleOptional<StorageRootOSInfo>();
			}
		}

		public void setMapItem(InterProcess.Types.ApplicationVersion key, StorageRootOSInfo value)
		{
			string keyString = key.toString('.');
			setItemObject(keyString, value);
		}

		public void removeMapItem(InterProcess.Types.ApplicationVersion key)
		{
			string keyString = key.toString('.');
			removeItem(keyString);
		}

		/// <summary>
		/// Builds the two-level map of version, then operating system, then path.
		/// </summary>
		public static StorageRootInfo fromMap(Dictionary<InterProcess.Types.ApplicationVersion, StorageRootOSInfo> value)
		{
			StorageRootInfo result = new StorageRootInfo();
			foreach (var kv in value)
			{
				result.setMapItem(kv.Key, kv.Value);
			}
			return result;
		}

		public Dictionary<InterProcess.Types.ApplicationVersion, StorageRootOSInfo> toMap()
		{
			Dictionary<InterProcess.Types.ApplicationVersion, StorageRootOSInfo> result = new Dictionary<InterProcess.Types.ApplicationVersion, StorageRootOSInfo>();
			foreach(InterProcess.Types.ApplicationVersion key in allMapItemKeys())
			{
				// Dictionary.Add throws ArgumentException if two stored keys parse to versions the
				// dictionary treats as equal.
				result.Add(key, getMapItem(key).Value);
			}
			return result;
		}
	}

	// InterProcess.StorageClientConfig

	public class StorageClientConfig : InterProcess.Types.BasicJsonObject
	{
		public StorageClientConfig()
			: base()
		{
		}

		public StorageClientConfig(StorageClientConfig o)
			: base(o)
		{
		}

		public StorageClientConfig(System.Text.Json.Nodes.JsonObject o)
			: base(o)
		{
		}

		public StorageClientConfig(InterProcess.Types.BasicJsonObject o)
			: base(o)
		{
		}

		// string Type

		public string getType()
		{
			return getItemString("Type", "");
		}

		public void setType(string value)
		{
			setItemString("Type", value);
		}

		// InterProcess.StorageRootInfo StorageRootPath

		public StorageRootInfo getStorageRootPath()
		{
			// Accepts either the full versioned map or a plain string.
			if (isItemObject("StorageRootPath"))
			{
				return new StorageRootInfo(getItemObject("StorageRootPath"));
			}
			else if (isItemString("StorageRootPath"))
			{
				// A plain string is wrapped as an empty version mapping to Unknown, which maps to
				// that path. Callers therefore read both shapes the same way.
				var storageOSInfo = new StorageRootOSInfo();
				storageOSInfo.setMapItem(Utilities.OperatingSystem.Unknown, getItemString("StorageRootPath", ""));
				var storageRootInfo = new StorageRootInfo();
				storageRootInfo.setMapItem(new InterProcess.Types.ApplicationVersion(new uint[] {}), storageOSInfo);
				return storageRootInfo;
			}
			else
			{
				// A missing key, or any other JSON type, gives an empty map.
				return new StorageRootInfo();
			}
		}

		public void setStorageRootPath(StorageRootInfo value)
		{
			// Always writes the object form, so a plain string read earlier is stored back as the
			// nested map.
			setItemObject("StorageRootPath", value);
		}

		// Multiple InterProcess.StorageClientMappingInfo PathMappingList

		public List<StorageClientMappingInfo> getPathMappingList()
		{
			// Accepts an array, a single object, or neither, in the same way as getSubProgress.
			if (isItemArray("PathMappingList"))
			{
				var el = getItemArray("PathMappingList");
				List<StorageClientMappingInfo> result = new List<StorageClientMappingInfo>();
				for (int i = 0; i < el.size(); i++)
				{
					result.Add(new StorageClientMappingInfo(el.getItemObject(i)));
				}
				return result;
			}
			else if (isItemObject("PathMappingList"))
			{
				// A lone object is returned as a one-element list.
				return new List<StorageClientMappingInfo> { new StorageClientMappingInfo(getItemObject("PathMappingList")) };
			} 
			else
			{
				return new List<StorageClientMappingInfo>();
			}
		}

		/// <summary>
		/// Always writes an array. A placeholder is appended before each setItemObject so that the
		/// index exists.
		/// </summary>
		public void setPathMappingList(List<StorageClientMappingInfo> value)
		{
			var el = new InterProcess.Types.BasicJsonArray();
			for (int i = 0; i < value.Count; i++)
			{
				el.appendItem(new InterProcess.Types.BasicJsonValue());
				el.setItemObject(i, value[i]);
			}
			setItemArray("PathMappingList", el);
		}
	}

	// MessageVersion

	public class MessageVersion : InterProcess.Types.BasicVersion
	{
		/// <summary>
		/// These constructors only forward to the version base, so this type adds nothing but the
		/// statics below.
		/// </summary>
		public MessageVersion() : base() {}
		public MessageVersion(InterProcess.Types.BasicVersion v) : base(v) {}
		public MessageVersion(int size, uint defaultValue = 0) : base(size, defaultValue) {}
		public MessageVersion(uint value) : base(value) {}
		public MessageVersion(IList<uint> tokens) : base(tokens) {}

		/// <summary>
		/// Three tokens, 1.0.0.
		/// </summary>
		public static MessageVersion current()
		{
			return new MessageVersion(new uint[] { 1u, 0, 0 });
		}

		/// <summary>
		/// The empty version is the lower bound that isCompatible checks against.
		/// </summary>
		public static MessageVersion min()
		{
			return new MessageVersion(new uint[] {});
		}

		public static bool isCompatible(MessageVersion version)
		{
			// The upper bound is a one-token version, one above current()'s first token. With
			// current() at 1.0.0 the bound is 2, and raising current()'s first token moves it.
			var maxCompatibleVersion = new MessageVersion(new uint[] { current()[0] + 1 });
			// Lower bound inclusive, upper bound exclusive, using the base's comparison operators.
			return (version >= min()) && (version < maxCompatibleVersion);
		}

		/// <summary>
		/// Parses through the base and rewraps the result, so the returned type is MessageVersion.
		/// </summary>
		public static MessageVersion fromString(string str, char sep = '.')
		{
			return new MessageVersion(InterProcess.Types.BasicVersion.fromString(str, sep));
		}
	}

	// MessageDataVersion

	public class MessageDataVersion : InterProcess.Types.BasicVersion
	{
		/// <summary>
		/// Same constructor set as MessageVersion but without current(), min() or a compatibility
		/// check.
		/// </summary>
		public MessageDataVersion() : base() {}
		public MessageDataVersion(InterProcess.Types.BasicVersion v) : base(v) {}
		public MessageDataVersion(int size, uint defaultValue = 0) : base(size, defaultValue) {}
		public MessageDataVersion(uint value) : base(value) {}
		public MessageDataVersion(IList<uint> tokens) : base(tokens) {}

		/// <summary>
		/// Parses through the base and rewraps the result as MessageDataVersion.
		/// </summary>
		public static MessageDataVersion fromString(string str, char sep = '.')
		{
			return new MessageDataVersion(InterProcess.Types.BasicVersion.fromString(str, sep));
		}
	}
}
