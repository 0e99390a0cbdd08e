// Stand-in for Windows Installer, which can't run here: it plays the installer's part for one managed
// custom action and no more. It keeps the session's property table, joins the action through the
// real DTF assembly as the installer host does, answers the MSI calls that the action's path makes,
// prints each log line and the result.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Deployment.WindowsInstaller;

namespace MsiHost
{
    public static class Program
    {
        /// <summary>
        /// The ids of DTF's remotable MSI functions that the action's path calls.
        /// </summary>
        private enum MsiFunction
        {
            MsiCloseHandle = 1,
            MsiCreateRecord = 2,
            MsiGetLastErrorRecord = 16,
            MsiGetMode = 17,
            MsiGetProperty = 18,
            MsiProcessMessage = 22,
            MsiRecordGetFieldCount = 25,
            MsiRecordGetString = 27,
            MsiRecordSetString = 32
        }

        private const int SessionHandle = 1;
        private const int ErrorCallNotImplemented = 120;
        private const int FieldCount = 4;

        private static readonly int FieldSize = 2 * IntPtr.Size;
        private static readonly IntPtr Response = Marshal.AllocHGlobal(FieldCount * FieldSize);
        private static readonly Dictionary<int, string[]> Records = new Dictionary<int, string[]>();

        /// <summary>
        /// Must already be of DTF's type MsiRemoteInvoke, and stays referenced here so the pointer
        /// handed to DTF stays valid.
        /// </summary>
        private static readonly Delegate RemoteInvokeDelegate = Delegate.CreateDelegate(
            typeof(Session).Assembly.GetType("Microsoft.Deployment.WindowsInstaller.MsiRemoteInvoke"),
            typeof(Program).GetMethod(nameof(RemoteInvoke), BindingFlags.NonPublic | BindingFlags.Static));

        private static IDictionary<string, string> _properties;
        private static bool _deferred;
        private static int _lastHandle = SessionHandle;
        private static IntPtr _responseString;

        public static int Main(string[] args)
        {
            var properties = new Dictionary<string, string>();
            var deferred = false;
            var valid = args.Length > 0;
            foreach (var arg in args.Skip(1))
            {
                var split = arg.IndexOf('=');
                if (arg == "--deferred")
                    deferred = true;
                else if (split > 0)
                    properties[arg.Substring(0, split)] = arg.Substring(split + 1);
                else
                    valid = false;
            }

            if (!valid)
            {
                Console.WriteLine("Usage: MsiHost.exe ENTRYPOINT [--deferred] [NAME=VALUE]...");
                return 1;
            }

            var result = Run(args[0], deferred, properties);
            Console.WriteLine(result + " " + (ActionResult) result);
            return result == (int) ActionResult.Success ? 0 : 1;
        }

        /// <summary>
        /// Runs the custom action at entryPoint ("Assembly!Namespace.Class.Method") as an immediate
        /// one, or as a deferred one, over the given properties, and returns its result code.
        /// </summary>
        public static int Run(string entryPoint, bool deferred, IDictionary<string, string> properties)
        {
            _properties = properties;
            _deferred = deferred;
            var proxy = typeof(Session).Assembly.GetType("Microsoft.Deployment.WindowsInstaller.CustomActionProxy");
            var invoke = proxy.GetMethod("InvokeCustomAction", new[] { typeof(int), typeof(string), typeof(IntPtr) });
            var remoteInvoke = Marshal.GetFunctionPointerForDelegate(RemoteInvokeDelegate);
            return (int) invoke.Invoke(null, new object[] { SessionHandle, entryPoint, remoteInvoke });
        }

        /// <summary>
        /// Answers one MSI call of the session. Request and response are fields of a variant type
        /// and a value; response field 0 is the return code, 0 for success.
        /// </summary>
        private static void RemoteInvoke(int id, IntPtr request, out IntPtr response)
        {
            if (_responseString != IntPtr.Zero)
                Marshal.FreeHGlobal(_responseString);
            _responseString = IntPtr.Zero;
            for (var i = 0; i < FieldCount; i++)
                Marshal.WriteInt32(Response, i * FieldSize, 0);

            switch ((MsiFunction) id)
            {
                case MsiFunction.MsiCloseHandle:
                    Records.Remove(ReadInt(request, 0));
                    break;
                case MsiFunction.MsiCreateRecord:
                    Records[++_lastHandle] = new string[ReadInt(request, 0) + 1];
                    WriteInt(0, _lastHandle);
                    break;
                case MsiFunction.MsiGetLastErrorRecord:
                    // No error record: the handle stays 0.
                    break;
                case MsiFunction.MsiGetMode:
                    WriteInt(0, _deferred && ReadInt(request, 1) == (int) InstallRunMode.Scheduled ? 1 : 0);
                    break;
                case MsiFunction.MsiGetProperty:
                    string value;
                    _properties.TryGetValue(ReadString(request, 1), out value);
                    WriteString(1, value ?? "");
                    break;
                case MsiFunction.MsiProcessMessage:
                    Console.WriteLine(Records[ReadInt(request, 2)][0]);
                    break;
                case MsiFunction.MsiRecordGetFieldCount:
                    WriteInt(0, Records[ReadInt(request, 0)].Length - 1);
                    break;
                case MsiFunction.MsiRecordGetString:
                    WriteString(1, Records[ReadInt(request, 0)][ReadInt(request, 1)] ?? "");
                    break;
                case MsiFunction.MsiRecordSetString:
                    Records[ReadInt(request, 0)][ReadInt(request, 1)] = ReadString(request, 2);
                    break;
                default:
                    WriteInt(0, ErrorCallNotImplemented);
                    break;
            }

            response = Response;
        }

        private static int ReadInt(IntPtr buffer, int field)
        {
            return Marshal.ReadInt32(buffer, field * FieldSize + IntPtr.Size);
        }

        private static string ReadString(IntPtr buffer, int field)
        {
            return Marshal.PtrToStringUni(Marshal.ReadIntPtr(buffer, field * FieldSize + IntPtr.Size));
        }

        private static void WriteInt(int field, int value)
        {
            Marshal.WriteInt32(Response, field * FieldSize, (int) VarEnum.VT_I4);
            Marshal.WriteInt32(Response, field * FieldSize + IntPtr.Size, value);
        }

        private static void WriteString(int field, string value)
        {
            _responseString = Marshal.StringToHGlobalUni(value);
            Marshal.WriteInt32(Response, field * FieldSize, (int) VarEnum.VT_LPWSTR);
            Marshal.WriteIntPtr(Response, field * FieldSize + IntPtr.Size, _responseString);
        }
    }
}
