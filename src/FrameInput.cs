// The game's per-frame input record (missing from src): what a controller pressed in one frame, as sent in InputBufferMessage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using InControl;

/// <summary>
/// One entry per input reference of the controller, in the controller's order: its engine button,
/// its input type and the axis, raw axis and button state read that frame. AddToStream and
/// ReadFromStream write and read the same layout: an entry count (one byte), then per entry the
/// button (Int32), the input type (one byte), axis and raw axis (Single) and the button (bool).
/// </summary>
[Serializable]
public class FrameInput
{
    [Serializable]
    public struct Entry
    {
        public InputControlType engineRelatedButton;
        public InputType inputType;
        public float axis;
        public float axisRaw;
        public bool button;
    }

    public Entry[] entries;

    private FrameInput(Entry[] entries)
    {
        this.entries = entries;
    }

    public FrameInput(IEnumerable<KeyValuePair<InputReferences, InputEvents>> inputs)
    {
        List<Entry> list = new List<Entry>();
        if (inputs != null)
        {
            foreach (KeyValuePair<InputReferences, InputEvents> pair in inputs)
            {
                Entry entry = new Entry();
                entry.engineRelatedButton = pair.Key.engineRelatedButton;
                entry.inputType = pair.Key.inputType;
                if (pair.Value != null)
                {
                    entry.axis = pair.Value.axis;
                    entry.axisRaw = pair.Value.axisRaw;
                    entry.button = pair.Value.button;
                }
                list.Add(entry);
            }
        }
        entries = list.ToArray();
    }

    public static void AddToStream(BinaryWriter writer, FrameInput input)
    {
        Entry[] entries = input != null ? input.entries : new Entry[0];
        writer.Write((byte)entries.Length);
        for (int i = 0; i < entries.Length; i++)
        {
            writer.Write((int)entries[i].engineRelatedButton);
            writer.Write((byte)entries[i].inputType);
            writer.Write(entries[i].axis);
            writer.Write(entries[i].axisRaw);
            writer.Write(entries[i].button);
        }
    }

    public static FrameInput ReadFromStream(BinaryReader reader)
    {
        Entry[] entries = new Entry[reader.ReadByte()];
        for (int i = 0; i < entries.Length; i++)
        {
            entries[i].engineRelatedButton = (InputControlType)reader.ReadInt32();
            entries[i].inputType = (InputType)reader.ReadByte();
            entries[i].axis = reader.ReadSingle();
            entries[i].axisRaw = reader.ReadSingle();
            entries[i].button = reader.ReadBoolean();
        }
        return new FrameInput(entries);
    }

    public override string ToString()
    {
        // Square brackets: the frame log takes this text as a format string.
        StringBuilder sb = new StringBuilder("[");
        for (int i = 0; i < entries.Length; i++)
        {
            if (i > 0)
                sb.Append(", ");
            sb.Append(entries[i].engineRelatedButton).Append('=').Append(entries[i].axisRaw);
            if (entries[i].button)
                sb.Append(" pressed");
        }
        return sb.Append(']').ToString();
    }
}
