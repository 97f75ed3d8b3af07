using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

/// <summary>
/// Runs a program the test project references as its users do: "dotnet NAME.dll ARGS" from the test
/// output, with extra environment settings (a null value removes a variable). Lines go to its stdin;
/// stdout is read line by line (ReadLine) or all at the end (Finish), stderr at the end.
/// </summary>
public sealed class ProgramRunner : IDisposable
{
    public record Result(int ExitCode, string StdOut, string StdErr);

    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

    readonly Process process;
    readonly BlockingCollection<string> stdout = new BlockingCollection<string>();
    readonly StringBuilder stderr = new StringBuilder();

    public ProgramRunner(string program, IEnumerable<string> args, IDictionary<string, string> env = null)
    {
        var info = new ProcessStartInfo("dotnet") {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
        };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program + ".dll"));
        foreach (string arg in args) info.ArgumentList.Add(arg);
        foreach (var setting in env ?? new Dictionary<string, string>()) {
            if (setting.Value == null) info.Environment.Remove(setting.Key); else info.Environment[setting.Key] = setting.Value;
        }
        process = new Process { StartInfo = info };
        process.OutputDataReceived += (s, e) => { if (e.Data == null) stdout.CompleteAdding(); else stdout.Add(e.Data); };
        process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (stderr) stderr.AppendLine(e.Data); };
        process.Start();
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
    }

    /// <summary>Runs the program to its end with the given stdin lines.</summary>
    public static Result Run(string program, IEnumerable<string> args, IDictionary<string, string> env = null, IEnumerable<string> stdinLines = null)
    {
        using var runner = new ProgramRunner(program, args, env);
        foreach (string line in stdinLines ?? Array.Empty<string>()) runner.WriteLine(line);
        return runner.Finish();
    }

    /// <summary>A file of this repository, found upwards from the calling source file.</summary>
    public static string RepoFile(string relativePath, [CallerFilePath] string caller = "")
    {
        var dir = new DirectoryInfo(Path.GetDirectoryName(caller));
        while (!File.Exists(Path.Combine(dir.FullName, "DrataTec.sln"))) dir = dir.Parent;
        return Path.Combine(dir.FullName, relativePath);
    }

    public void WriteLine(string line)
    {
        process.StandardInput.WriteLine(line);
        process.StandardInput.Flush();
    }

    /// <summary>The next stdout line, or null once stdout has ended.</summary>
    public string ReadLine()
    {
        if (stdout.TryTake(out string line, Timeout)) return line;
        if (stdout.IsCompleted) return null;
        throw new TimeoutException("No output from the program within " + Timeout);
    }

    /// <summary>Closes stdin, waits for the end and returns the exit code and the output not yet read.</summary>
    public Result Finish()
    {
        process.StandardInput.Close();
        if (!process.WaitForExit(Timeout)) throw new TimeoutException("The program did not end within " + Timeout);
        process.WaitForExit();
        var rest = new StringBuilder();
        foreach (string line in stdout.GetConsumingEnumerable()) rest.AppendLine(line);
        lock (stderr) return new Result(process.ExitCode, rest.ToString(), stderr.ToString());
    }

    public void Dispose()
    {
        if (!process.HasExited) process.Kill(true);
        process.Dispose();
    }
}
