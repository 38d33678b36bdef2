/*
 * Parses key=value arguments and runs the previous-version removal only when ExtraStepsState
 * equals "install", returning exit code 1 if that removal fails and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExtraSteps
{
    class Program
    {
        static int Main(string[] args)
        {
            var argMap = new Dictionary<string, string>();
            // Arguments with no '=' or with more than one, such as "a=b=c", are skipped; a
            // repeated key makes Add throw, which ends Main with an unhandled exception.
            args.ToList().ForEach(a => { var splitted = a.Split('='); if (splitted.Count() == 2) argMap.Add(splitted[0], splitted[1]); });

            if (argMap.ContainsKey("ExtraStepsState") && argMap["ExtraStepsState"] == "install")
            {
                if (!PreviousSnagitDetection.DetectAndUninstallPreviousVersions())
                    return 1;
            }

            return 0;
        }
    }
}
