using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    const BindingFlags Static = BindingFlags.Public | BindingFlags.Static;
    static readonly (FieldInfo field, object value)[] first = new[] { typeof(State), typeof(TBState), typeof(InputTools) }
        .SelectMany(type => type.GetFields(Static)).Select(field => (field, Copy(field.GetValue(null)))).ToArray();

    static object Copy(object value) => value is Array array ? array.Clone() : value;

    // As a new process starts: the statics as they first were, player settings in a new file.
    public static void Start()
    {
        foreach (var (field, value) in first)
        {
            field.SetValue(null, Copy(value));
        }
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        Program.Load();
    }

    // Types the lines into the example; returns the last status line.
    public static string Type(params string[] lines) => lines.Aggregate("", (status, line) => Program.Frame(line));

    public static string Tap(int x, int y) => Type($"down {x} {y}", $"up {x} {y}");

    // What the lines print beside the status lines.
    public static string Printed(params string[] lines)
    {
        var printed = new StringWriter();
        var was = Console.Out;
        Console.SetOut(printed);
        Type(lines);
        Console.SetOut(was);
        return printed.ToString();
    }
}
