/*
 * Filters or rewrites standard input with a regular expression given on the command line. Leading
 * flags set RegexOptions, then come the pattern and either -l/-L, to print matching or
 * non-matching lines, or a replacement applied to the whole input.
 */
namespace RegExRun {
  using System;
  using System.Text.RegularExpressions;
  internal class Program {
    private static void Main(string[] args) {
      RegexOptions ro = RegexOptions.None;
      bool argsOk = true;
      int i = 0;
      // Stops at the first unknown argument without advancing i, so that argument becomes the
      // pattern; flag matching ignores case.
      while (argsOk && i < args.Length) {
        switch (args[i].ToLowerInvariant()) {
          case "--sl":
            ro |= RegexOptions.Singleline;
            break;
          case "--ml":
            ro |= RegexOptions.Multiline;
            break;
          case "--ic":
            ro |= RegexOptions.IgnoreCase;
            break;
          case "--ci":
            ro |= RegexOptions.CultureInvariant;
            break;
          case "--ipw":
            ro |= RegexOptions.IgnorePatternWhitespace;
            break;
          case "--ec":
            ro |= RegexOptions.ExplicitCapture;
            break;
          default:
            argsOk = false;
            break;
        }
        if (argsOk) i++;
      }
      // The pattern and the mode or replacement must both follow the flags; any arguments after
      // those two are ignored.
      if (args.Length - i < 2) {
        Console.WriteLine("RegExRun [--SL][--ML][--IC][--CI][--IPW][--EC] RegExStr ReplaceStr|-l|-L");
      }
      else {
        Regex rx;
        String s;
        if (args[i + 1] == "-L" || args[i + 1] == "-l") {
          rx = new Regex(args[i], ro);
          while (Console.In.Peek() != -1) {
            s = Console.In.ReadLine();
            if (rx.IsMatch(s) == (args[i + 1] == "-l"))
              Console.WriteLine(s);
          }
        }
        else {
          rx = new Regex(args[i], ro);
          s = Console.In.ReadToEnd();
          // Literal backslash-r and backslash-n sequences in the replacement become real carriage
          // return and newline characters.
          s = rx.Replace(s, args[i + 1].Replace("\\r", "\r").Replace("\\n", "\n"));
          Console.Write(s);
        }
      }
    }
  }
}
