/*
 * Runs one text command at a time and writes everything it produces to the writer given to the
 * constructor. Run splits the line into words, honouring quotes, and then either runs frames,
 * prints the screen, or calls a method by reflection. For a method call, targets yields the named
 * object's components and then the object itself. Each method with the given name is tried in
 * turn, and convertAll turns the words into that method's parameters. The first method whose
 * parameters accept the words is invoked, and format prints its result. Any exception is caught
 * for the whole line and printed, so one failing command does not stop the ones after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's commands, one a line:
///   &lt;object&gt; &lt;method&gt; [args…]  calls the method (public or not) on the component of the named
///                               object that has it, as NGUI's button messages and the game's
///                               own calls do, and prints what a non-void method returns;
///   frames N                    runs N frames;
///   screen                      prints what the player would see.
/// Arguments are converted to the parameter's type: an enum member by name, a number, a bool,
/// text ("" for empty, quotes for spaces), an object or component by object name, null, and for
/// a callback any word, which is printed when the callback runs.
/// </summary>
public class Commands
{
    /// <summary>
    /// Receives all output: the echoed command, results, errors, exceptions and callback messages.
    /// </summary>
    private readonly TextWriter _out;

    public Commands(TextWriter output)
    {
        _out = output;
    }

    public void Run(string line)
    {
        // Blank lines and lines whose first word starts with # return before the echo, so they
        // leave no trace in the output.
        List<string> words = split(line);
        if (words.Count == 0 || words[0].StartsWith("#"))
            return;
        // Echoing the trimmed command first ties each block of output to the line that produced
        // it.
        _out.WriteLine("> " + line.Trim());
        try
        {
            // With no count, one frame runs; a count that is not a number throws FormatException,
            // which the catch below prints.
            if (words[0] == "frames")
                EngineLoop.RunFrames(words.Count > 1 ? int.Parse(words[1]) : 1);
            else if (words[0] == "screen")
                PrintScreen();
            else if (words.Count < 2)
                _out.WriteLine("[error] usage: <object> <method> [args…] | frames N | screen");
            else
                call(words[0], words[1], words.GetRange(2, words.Count - 2));
        }
        catch (Exception e)
        {
            // Methods called through MethodInfo.Invoke wrap their exceptions in
            // TargetInvocationException, so the inner one is printed to show the game's own
            // exception type and message.
            if (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            _out.WriteLine("[exception] " + e.GetType().Name + ": " + e.Message);
            _out.WriteLine(e.StackTrace);
        }
    }

    private void call(string objectName, string methodName, List<string> args)
    {
        // Components come before the GameObject, so a component method wins over a GameObject
        // method with the same name and accepted arguments. For example, "Player SetActive false"
        // reaches GameObject.SetActive(bool) only if no component of Player has a SetActive that
        // takes a bool.
        foreach (object target in targets(objectName))
        {
            // Overloads are tried in the order reflection returns them, and the first one whose
            // parameters all convert is used.
            foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy))
            {
                object[] values;
                if (method.Name != methodName || !convertAll(method.GetParameters(), args, out values))
                    continue;
                // Static methods get a null target; instance methods run on the component or
                // object being scanned.
                object result = method.Invoke(method.IsStatic ? null : target, values);
                // Void methods print nothing; a non-void method prints even a null result, as
                // "null".
                if (method.ReturnType != typeof(void))
                    _out.WriteLine(format(result));
                // Only one method runs per command, even when several components have a match.
                return;
            }
        }
        // Reached when no overload on any target accepted the words, including after targets has
        // already reported that the object is missing.
        _out.WriteLine("[error] no method " + methodName + " on " + objectName + " for these arguments");
    }

    // The components of a scene object; a manager that is not in the scene yet is created the way
    // the game's first call to its Instance would.
    private IEnumerable<object> targets(string objectName)
    {
        // GameObject.Find only sees active objects, so an inactive object falls through to the
        // singleton lookup below.
        GameObject obj = GameObject.Find(objectName);
        if (obj == null)
        {
            // The name is also tried as a type name in GameData's assembly, and only types whose
            // direct base is Singleton<T> qualify.
            Type type = typeof(GameData).Assembly.GetType(objectName);
            if (type != null && type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>))
                obj = ((Component)type.BaseType.GetProperty("Instance").GetValue(null)).gameObject;
        }
        if (obj == null)
        {
            _out.WriteLine("[error] no active object named " + objectName);
            // Yielding nothing leaves call to print its own error line after this one.
            yield break;
        }
        // The search includes inactive children, but only components on the object itself are
        // kept; Transform is left out, so its methods are never matched.
        foreach (Component c in obj.GetComponentsInChildren<Component>(true))
        {
            if (c.gameObject == obj && !(c is Transform))
                yield return c;
        }
        // The GameObject comes last, so its own methods are tried only after every component's.
        yield return obj;
    }

    private bool convertAll(ParameterInfo[] parameters, List<string> args, out object[] values)
    {
        // values is allocated before any early return, so the out parameter is always assigned.
        values = new object[parameters.Length];
        // Extra words reject an overload; missing words are filled only from default values. For
        // example, Foo(int a, bool b = true) with ["3"] gives [3, true].
        if (args.Count > parameters.Length)
            return false;
        for (int i = 0; i < parameters.Length; i++)
        {
            if (i >= args.Count)
            {
                if (!parameters[i].HasDefaultValue)
                    return false;
                values[i] = parameters[i].DefaultValue;
            }
            else if (!convert(args[i], parameters[i].ParameterType, out values[i]))
                return false;
        }
        return true;
    }

    private bool convert(string text, Type type, out object value)
    {
        value = null;
        Type inner = Nullable.GetUnderlyingType(type);
        // The word null is accepted for reference types and Nullable<T> but rejected for plain
        // value types; a string parameter can therefore never receive the text "null".
        if (text == "null")
            return !type.IsValueType || inner != null;
        // A Nullable<T> parameter is parsed as its underlying T, and the boxed result fits the
        // nullable slot.
        if (inner != null)
            type = inner;
        // The invariant culture makes "1.5" parse the same way on every machine.
        CultureInfo c = CultureInfo.InvariantCulture;
        try
        {
            if (type == typeof(string))
                value = text;
            else if (type.IsEnum)
                value = Enum.Parse(type, text);
            else if (type == typeof(bool))
                value = bool.Parse(text);
            else if (type == typeof(int))
                value = int.Parse(text, c);
            else if (type == typeof(float))
                value = float.Parse(text, c);
            else if (type == typeof(double))
                value = double.Parse(text, c);
            else if (type == typeof(long))
                value = long.Parse(text, c);
            else if (type == typeof(Action))
                value = (Action)delegate { _out.WriteLine("[callback] " + text); };
            else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                // An object argument is looked up by name among active objects. A component
                // parameter gets that object's component of the requested type, which is null when
                // it has none.
                GameObject obj = GameObject.Find(text);
                if (obj == null)
                    return false;
                value = type == typeof(GameObject) ? obj : (object)obj.GetComponent(type);
            }
            else
                return false;
        }
        catch (Exception)
        {
            // A failed parse only rejects this overload, so call goes on to the next candidate
            // instead of throwing.
            return false;
        }
        // Conversion results that are null, such as a missing component, count as a failure; null
        // arguments come only from the literal word above.
        return value != null;
    }

    private string format(object value)
    {
        // Destroyed Unity objects compare equal to null through Unity's own ==, which needs the
        // cast to apply.
        if (value == null || (value is UnityEngine.Object && (UnityEngine.Object)value == null))
            return "null";
        // Convert.ToString with the invariant culture prints floats with a dot.
        if (value is string || value is UnityEngine.Object || value.GetType().IsPrimitive || value.GetType().IsEnum)
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        // Strings were handled above, so they are not split into characters. A dictionary prints
        // as its pairs, for example {1:"a"} prints as "[1: a]".
        if (value is IEnumerable)
        {
            List<string> items = new List<string>();
            foreach (object item in (IEnumerable)value)
                items.Add(format(item));
            return "[" + string.Join(", ", items) + "]";
        }
        Type type = value.GetType();
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
            return format(type.GetProperty("Key").GetValue(value)) + ": " + format(type.GetProperty("Value").GetValue(value));
        // Values from other assemblies, such as engine structs, use their own ToString.
        if (type.Assembly != typeof(GameData).Assembly)
            return value.ToString();
        // The game's own records: their public properties and fields.
        StringBuilder text = new StringBuilder("{");
        // Only primitive, enum and string members are printed, so nested objects and lists are
        // never walked. Indexers are skipped because GetValue would need index arguments.
        foreach (PropertyInfo p in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
        {
            if (p.GetIndexParameters().Length == 0 && (p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(string)))
                text.Append(" " + p.Name + "=" + format(p.GetValue(value)));
        }
        foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string))
                text.Append(" " + f.Name + "=" + format(f.GetValue(value)));
        }
        // For example, a record with public int id = 3 and string name = "x" prints as "{ id=3
        // name=x }".
        return text.Append(" }").ToString();
    }

    /// <summary>
    /// Prints each active object under the UI root that shows something: a label's text or a
    /// sprite's name (grey, or partly filled, where it is), indented under its parents; then the
    /// player's and the pet's animation (the renderer's stand-in).
    /// </summary>
    public void PrintScreen()
    {
        // The header shows GameData's current UI scene value.
        _out.WriteLine("== screen (" + Singleton<GameData>.Instance.UIScene + ") ==");
        printObject(SceneBuilder.UIRoot, 0);
        // Objects not found by name, or without an animator, print nothing.
        foreach (string name in new[] { "Player", "Pet" })
        {
            GameObject obj = GameObject.Find(name);
            tk2dSpriteAnimator anim = obj == null ? null : obj.GetComponent<tk2dSpriteAnimator>();
            if (anim != null)
                _out.WriteLine(name + ": " + (anim.Library == null ? "" : anim.Library.name + " / ") + (anim.CurrentClip == null ? "-" : anim.CurrentClip.name));
        }
    }

    private void printObject(GameObject obj, int depth)
    {
        // An inactive object hides its whole subtree, because its children are never visited.
        if (obj == null || !obj.activeInHierarchy)
            return;
        List<string> shown = new List<string>();
        UILabel label = obj.GetComponent<UILabel>();
        if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
            shown.Add("\"" + label.text + "\"");
        UISprite sprite = obj.GetComponent<UISprite>();
        if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
            shown.Add("[" + sprite.spriteName + "]" + (sprite.isGray ? " gray" : "") + (sprite.fillAmount < 1f ? " fill " + sprite.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : ""));
        tk2dSpriteAnimator anim = obj.GetComponent<tk2dSpriteAnimator>();
        if (anim != null && anim.CurrentClip != null)
            shown.Add("<" + anim.CurrentClip.name + ">");
        // The root always prints. An object that shows nothing is not printed, and its children
        // keep its depth, so indentation counts only printed ancestors.
        bool printed = shown.Count > 0 || depth == 0;
        if (printed)
            _out.WriteLine(new string(' ', depth * 2) + obj.name + (shown.Count > 0 ? ": " + string.Join(" ", shown) : ""));
        for (int i = 0; i < obj.transform.childCount; i++)
            printObject(obj.transform.GetChild(i).gameObject, printed ? depth + 1 : depth);
    }

    private static List<string> split(string line)
    {
        List<string> words = new List<string>();
        StringBuilder word = null;
        bool quoted = false;
        foreach (char ch in line.Trim())
        {
            // A quote toggles quoting and is dropped; it also starts a word, so "" yields an empty
            // argument, and ab"c d" yields the single word "abc d".
            if (ch == '"')
            {
                quoted = !quoted;
                word = word ?? new StringBuilder();
            }
            else if (char.IsWhiteSpace(ch) && !quoted)
            {
                // Runs of whitespace collapse, so empty words come only from quotes.
                if (word != null)
                    words.Add(word.ToString());
                word = null;
            }
            else
                (word = word ?? new StringBuilder()).Append(ch);
        }
        // An unclosed quote makes the rest of the line one word.
        if (word != null)
            words.Add(word.ToString());
        return words;
    }
}
