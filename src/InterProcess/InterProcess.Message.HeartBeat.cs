/*
 * A HeartBeat message carrying one timestamp, HeartBeatTime, stored as UTC text with millisecond
 * precision.
 */
using System;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageHeartBeat : MessageBase
{
    
    public MessageHeartBeat() : base(MessageType.HeartBeat)
    {
    }
    
    public MessageHeartBeat(MessageHeartBeat o) : base(o)
    {
    }
    
    public MessageHeartBeat(JsonObject o) : base(o)
    {
    }
    
    public MessageHeartBeat(MessageBase o) : base(o)
    {
    }
    
    public MessageHeartBeat(BasicJsonObject o) : base(o)
    {
    }
    
    public DateTime getHeartBeatTime()
    {
        // DateTime.Parse throws FormatException if the stored text is empty or not a date;
        // RoundtripKind reads the trailing Z as DateTimeKind.Utc.
        return DateTime.Parse(getItemString("HeartBeatTime",""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
    }
    
    public void setHeartBeatTime(DateTime value)
    {
        // Ticks below a millisecond are dropped by the format pattern.
        this.setItemString("HeartBeatTime", value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture));
    }
}

}
