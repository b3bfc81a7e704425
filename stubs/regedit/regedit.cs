/*
 * Stand-in for Windows CE's regedit.exe (not the CE program): "regedit -s file.reg" imports a .reg
 * text (REGEDIT4 or "Windows Registry Editor Version 5.00") into this machine's registry, Mono's
 * file-backed one, silently. It knows the lines the programs' .reg texts hold: [key], [-key]
 * (deletes the key), "name"="text", "name"=dword:hex, "name"=hex:bytes (a line ending in \ goes on
 * on the next), "name"=- (deletes the value). Only HKEY_CURRENT_USER and HKEY_LOCAL_MACHINE.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Win32;

static class RegEdit
{
    static int Main(string[] args)
    {
        string file = null;
        foreach (string a in args)
            if (!a.StartsWith("-") && !a.StartsWith("/")) file = a;
        if (file == null || !File.Exists(file))
            return 1;
        Import(File.ReadAllText(file, Encoding.UTF8));
        return 0;
    }

    static RegistryKey Root(string path, out string sub)
    {
        int i = path.IndexOf('\\');
        string root = i < 0 ? path : path.Substring(0, i);
        sub = i < 0 ? "" : path.Substring(i + 1);
        switch (root.ToUpperInvariant())
        {
            case "HKEY_CURRENT_USER": case "HKCU": return Registry.CurrentUser;
            case "HKEY_LOCAL_MACHINE": case "HKLM": return Registry.LocalMachine;
        }
        return null;
    }

    static void Import(string text)
    {
        RegistryKey key = null;
        List<string> lines = new List<string>();
        foreach (string raw in text.Replace("\r\n", "\n").Split('\n'))
        {
            string l = raw.Trim();
            if (lines.Count > 0 && lines[lines.Count - 1].EndsWith("\\"))
                lines[lines.Count - 1] = lines[lines.Count - 1].TrimEnd('\\') + l;
            else
                lines.Add(l);
        }
        // Default-value lines (@=...) never match the quoted-name test below, so they are skipped,
        // while regedit imports them.
        foreach (string l in lines)
        {
            if (l.StartsWith("[") && l.EndsWith("]"))
            {
                if (key != null) key.Close();
                key = null;
                string sub;
                bool delete = l.StartsWith("[-");
                RegistryKey root = Root(l.Substring(delete ? 2 : 1, l.Length - (delete ? 3 : 2)), out sub);
                if (root == null) continue;
                if (delete) root.DeleteSubKeyTree(sub, false);
                else key = root.CreateSubKey(sub);
            }
            else if (key != null && l.StartsWith("\"") && l.Contains("="))
            {
                int q = l.IndexOf("\"=");
                string name = l.Substring(1, q - 1);
                string value = l.Substring(q + 2);
                // Other value forms, such as hex(2): or hex(7):, match none of these cases and are
                // dropped without notice, where regedit imports them.
                if (value == "-")
                    key.DeleteValue(name, false);
                else if (value.StartsWith("\""))
                    key.SetValue(name, value.Substring(1, value.Length - 2).Replace("\\\"", "\"").Replace("\\\\", "\\"), RegistryValueKind.String);
                else if (value.StartsWith("dword:"))
                    key.SetValue(name, unchecked((int)uint.Parse(value.Substring(6), NumberStyles.HexNumber)), RegistryValueKind.DWord);
                else if (value.StartsWith("hex:"))
                {
                    List<byte> bytes = new List<byte>();
                    foreach (string b in value.Substring(4).Split(','))
                        if (b.Trim().Length > 0) bytes.Add(byte.Parse(b.Trim(), NumberStyles.HexNumber));
                    key.SetValue(name, bytes.ToArray(), RegistryValueKind.Binary);
                }
            }
        }
        if (key != null) key.Close();
    }
}
