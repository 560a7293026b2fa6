// Stand-in of the Bizagi engine (BizAgi.Util): the host's helper; it keeps attributes in memory and records each action that a rule asks of the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using BizAgi.Defs;
using BizAgi.WFES;
using Microsoft.JScript;

namespace BizAgi.Util
{
    public static class CHelper
    {
        public static bool TraceEnabled;
        public static readonly List<object[]> Calls = new List<object[]>();
        private static readonly Dictionary<string, object> attributes = new Dictionary<string, object>();

        public static object logError(string sRule, ErrorObject error)
        {
            Console.Error.WriteLine(sRule + ": " + error.message);
            return error;
        }

        public static bool isTraceEnabled()
        {
            return TraceEnabled;
        }

        public static bool setAttrib(int iEntityId, object oEntityKey, string sAttribName, object oAttribValue)
        {
            attributes[AttributeKey(iEntityId, oEntityKey, sAttribName)] = oAttribValue;
            return true;
        }

        public static bool setAttrib(string sEntityName, object oEntityKey, string sAttribName, object oAttribValue)
        {
            attributes[AttributeKey(sEntityName, oEntityKey, sAttribName)] = oAttribValue;
            return true;
        }

        public static object getAttrib(int iEntityId, object oEntityKey, string sAttribName)
        {
            object value;
            return attributes.TryGetValue(AttributeKey(iEntityId, oEntityKey, sAttribName), out value) ? value : null;
        }

        public static object getAttrib(string sEntityName, object oEntityKey, string sAttribName)
        {
            object value;
            return attributes.TryGetValue(AttributeKey(sEntityName, oEntityKey, sAttribName), out value) ? value : null;
        }

        public static bool IsNull(object oValue)
        {
            return oValue == null || oValue is DBNull;
        }

        public static CProcess doWorkItem(int iProcId, int iTaskId)
        {
            Calls.Add(new object[] { "doWorkItem", iProcId, iTaskId });
            return new CProcess { ProcessId = iProcId };
        }

        public static CProcess doWorkItemById(int iProcId, long iWorkItemId)
        {
            Calls.Add(new object[] { "doWorkItemById", iProcId, iWorkItemId });
            return new CProcess { ProcessId = iProcId };
        }

        public static CProcess doWorkItemById(int iProcId, long iWorkItemId, Array arrTransitionIds)
        {
            Calls.Add(new object[] { "doWorkItemById", iProcId, iWorkItemId, arrTransitionIds });
            return new CProcess { ProcessId = iProcId };
        }

        public static CProcess setEvent(object oMeOrCredential, int iCaseId, object oEventNameOrId, Hashtable htProperties)
        {
            Calls.Add(new object[] { "setEvent", oMeOrCredential, iCaseId, oEventNameOrId, htProperties });
            return new CProcess { CaseId = iCaseId };
        }

        public static void suspendProcess(ICAPIWorkItem Me, int iCaseId, EProcessSuspendResumeOptions eSuspendResumeOptions)
        {
            Calls.Add(new object[] { "suspendProcess", Me, iCaseId, eSuspendResumeOptions });
        }

        public static void resumeProcess(ICAPIWorkItem Me, int iCaseId, EProcessSuspendResumeOptions eSuspendResumeOptions)
        {
            Calls.Add(new object[] { "resumeProcess", Me, iCaseId, eSuspendResumeOptions });
        }

        public static void trace(string sFileName, string sText)
        {
            File.AppendAllText(sFileName, sText + Environment.NewLine);
        }

        public static void RaiseCancelEndEvent(string namedCancelEvent)
        {
            Calls.Add(new object[] { "RaiseCancelEndEvent", namedCancelEvent });
        }

        public static void RaiseCancelIntermediateEvent(string namedCancelEvent)
        {
            Calls.Add(new object[] { "RaiseCancelIntermediateEvent", namedCancelEvent });
        }

        public static void RaiseErrorEndEvent(string namedErrorEvent)
        {
            Calls.Add(new object[] { "RaiseErrorEndEvent", namedErrorEvent });
        }

        public static void RaiseErrorIntermediateEvent(string namedErrorEvent)
        {
            Calls.Add(new object[] { "RaiseErrorIntermediateEvent", namedErrorEvent });
        }

        public static bool BAIsInvalidEmail(string sEmail)
        {
            return !Regex.IsMatch(sEmail, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static string BAEscapeString(string sValue)
        {
            return sValue.Replace("'", "''");
        }

        private static string AttributeKey(object entity, object oEntityKey, string sAttribName)
        {
            return entity.GetType().Name + ":" + entity + "|" + Microsoft.JScript.Convert.ToString(oEntityKey, true) + "|" + sAttribName;
        }
    }
}
