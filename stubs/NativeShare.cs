// Stand-in for the device's share sheet (there is none here): Share prints what would be shared.
using System;
using System.Collections.Generic;

public class NativeShare
{
    string subject, text;
    List<string> files = new List<string>();

    public NativeShare AddFile(string filePath)
    {
        files.Add(filePath);
        return this;
    }

    public NativeShare SetSubject(string subject)
    {
        this.subject = subject;
        return this;
    }

    public NativeShare SetText(string text)
    {
        this.text = text;
        return this;
    }

    public void Share()
    {
        Console.WriteLine("Share: subject \"" + subject + "\", text \"" + text + "\", files [" + string.Join(", ", files) + "]");
    }
}
