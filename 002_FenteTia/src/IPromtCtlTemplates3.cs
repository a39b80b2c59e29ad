namespace FenteTia
{
 using System.Runtime.InteropServices;

 /// <summary>
 /// The templates of one direction of the engine's directions control.
 /// </summary>
 [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
 [TypeLibType(TypeLibTypeFlags.FDispatchable)]
 public interface IPromtCtlTemplates3
 {
  /// <summary>
  /// Imports the template file into the direction.
  /// </summary>
  [DispId(1)]
  void ImportTemplate2(string bstrFileName, bool bOverwrite, bool bSilent);
 }
}
