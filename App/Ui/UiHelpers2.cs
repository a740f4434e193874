/*
 * Forwards UI, stream, serialization, assembly and app-domain calls to other helper classes. Each
 * method passes its real arguments on, together with a fixed pair of numbers of its own. The seed
 * and check parameters are ignored everywhere except in FlushStream, where their XOR picks the
 * action. The class keeps no state, so its methods can be called in any order.
 */
namespace App.Ui {
    using System;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Security.Policy;
    using System.Windows.Forms;
    using DevExpress.XtraWizard;
    using CALVETO.Framework;
    
    internal sealed partial class UiHelpers2 {
        
        // Methods
        internal static string GetItemText(ToolStripItem item, int seed, int check) {
            // The seed and check passed in are dropped; GetItemText2 receives the item plus this
            // method's own fixed pair.
            return GetItemText2(item, 34, 126);
        }
        
        internal static string GetMemberText(object owner, object member, int seed, int check) {
            return ControlHelpers.GetMemberText(owner, member, 378, 367);
        }
        
        internal static Assembly LoadAssembly(int seed, int check) {
            return GetCurrentAssembly(365, 375);
        }
        
        internal static void FlushStream(Stream stream, int seed, int check) {
            // The XOR of the two numbers picks the action: for example, seed 34 and check 30 give
            // 60, which flushes. Any result other than 60 or 59 returns without touching the
            // stream.
            switch (check ^ seed) {
                case 60:
                    stream.Flush();
                    return;
                case 59:
                    // A result of 59 hands the stream to UiHelpers.DisposeStream instead of
                    // flushing it.
                    UiHelpers.DisposeStream(stream, 254, 136);
                    return;
            }
        }
        
        internal static object GetSerializedValue(SerializationInfo info, string name, Type type, int seed, int check) {
            return GetSerializedValue2(info, name, type, 1020, 946);
        }
        
        internal static bool AreNamesEqual(string first, string second, int seed, int check) {
            // The result is whatever ControlHelper.NotEqualStrings returns for the two strings,
            // which are passed on in the same order.
            return ControlHelper.NotEqualStrings(first, second, 679, 669);
        }
        
        internal static Evidence GetAssemblyEvidence(Assembly assembly, int seed, int check) {
            return ControlHelper.GetAssemblyEvidence(assembly, 490, 412);
        }
        
        internal static string GetPageTitle(WelcomeWizardPage page, int seed, int check) {
            return UiHelpers.GetIntroductionText(page, 799, 833);
        }
        
        internal static void SetPageHeader(BaseWelcomeWizardPage page, string text, int seed, int check) {
            ComponentAccessors.SetWelcomePageProceedText(page, text, 791, 799);
        }
        
        internal static ToolStripItemCollection GetToolStripItems(ToolStrip toolStrip, int seed, int check) {
            return ComponentAccessors.GetToolStripItems(toolStrip, 439, 485);
        }
        
        internal static string ConvertToText(object value, int seed, int check) {
            return ConvertObjectToString(value, 212, 234);
        }
        
        internal static void SetDomainData(AppDomain domain, string name, object data, int seed, int check) {
            // The domain, name and data go on unchanged, so any check on a null domain or name is
            // left to SetDomainData2.
            SetDomainData2(domain, name, data, 169, 162);
        }
        
        internal static int ReadIntFromBytes(byte[] buffer, int offset, int seed, int check) {
            // The offset is forwarded unchanged, and bounds checking against the buffer is left to
            // ReadInt32FromBytes.
            return ReadInt32FromBytes(buffer, offset, 80, 51);
        }
        
        internal static void CopyStreamSegment(Stream stream, long length, int seed, int check) {
            // The length goes straight to UiHelpers.SetStreamLength, and nothing here reads or
            // copies stream data.
            UiHelpers.SetStreamLength(stream, length, 903, 931);
        }
        
        internal static DirectoryInfo GetDirectory(string path, int seed, int check) {
            return ComponentAccessors.CreateDirectoryInfo(path, 972, 984);
        }
    }
}
