/*
 * Implements the ISoldevioGOTEvents interface and forwards each call to the delegate field for
 * that event, doing nothing when the field is null. Whoever holds the helper assigns the public
 * delegate fields and m_dwCookie after construction. The type is hidden from type libraries and
 * exposes no class interface, so COM reaches it through the event interface.
 */
namespace FenteTia
{
 using System.Runtime.InteropServices;

 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ClassInterface(ClassInterfaceType.None)]
 public sealed class ISoldevioGOTEvents_SinkHelper : FenteTia.ISoldevioGOTEvents
 {
  public ISoldevioGOTEvents_OnBeforeAddObjectShareEventHandler m_OnBeforeAddObjectShareDelegate;
  public ISoldevioGOTEvents_OnBeforeRemoveObjectShareEventHandler m_OnBeforeRemoveObjectShareDelegate;
  public ISoldevioGOTEvents_OnBeforeChangeObjectShareEventHandler m_OnBeforeChangeObjectShareDelegate;
  public ISoldevioGOTEvents_OnAddObjectShareEventHandler m_OnAddObjectShareDelegate;
  public ISoldevioGOTEvents_OnRemoveObjectShareEventHandler m_OnRemoveObjectShareDelegate;
  public ISoldevioGOTEvents_OnChangeObjectShareEventHandler m_OnChangeObjectShareDelegate;
  /// <summary>
  /// Starts at 0 and is not read anywhere in this class; it just holds a value for whoever owns the
  /// helper.
  /// </summary>
  public int m_dwCookie;

   public void OnBeforeAddObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, ref int pbUninitGOT)
  {
   // pbUninitGOT is passed by ref, so a value the handler writes to it goes back to the COM
   // caller.
   if(m_OnBeforeAddObjectShareDelegate != null) m_OnBeforeAddObjectShareDelegate(nTypeInt, pName, pTypeRegLoc, nRegLoc, ref pbUninitGOT);
  }

   public void OnBeforeRemoveObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, ref int pbUninitGOT)
  {
   if(m_OnBeforeRemoveObjectShareDelegate != null) m_OnBeforeRemoveObjectShareDelegate(nTypeInt, pName, pTypeRegLoc, nRegLoc, ref pbUninitGOT);
  }

   public void OnBeforeChangeObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, int nType, ref int pbUninitGOT)
  {
   // Unlike the add and remove variants, this callback also passes nType through.
   if(m_OnBeforeChangeObjectShareDelegate != null) m_OnBeforeChangeObjectShareDelegate(nTypeInt, pName, pTypeRegLoc, nRegLoc, nType, ref pbUninitGOT);
  }

   public void OnAddObjectShare(int nType, string pName, string pTypeRegLoc, int nRegLoc)
  {
   if(m_OnAddObjectShareDelegate != null) m_OnAddObjectShareDelegate(nType, pName, pTypeRegLoc, nRegLoc);
  }

   public void OnRemoveObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc)
  {
   if(m_OnRemoveObjectShareDelegate != null) m_OnRemoveObjectShareDelegate(nTypeInt, pName, pTypeRegLoc, nRegLoc);
  }

   public void OnChangeObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, int nType)
  {
   if(m_OnChangeObjectShareDelegate != null) m_OnChangeObjectShareDelegate(nTypeInt, pName, pTypeRegLoc, nRegLoc, nType);
  }
  /// <summary>
  /// The constructor is internal, so only this assembly can create helpers. Every delegate starts
  /// null, so each callback does nothing until its field is set.
  /// </summary>
  internal ISoldevioGOTEvents_SinkHelper()
  {
   m_dwCookie = 0;
   m_OnBeforeAddObjectShareDelegate = null;
   m_OnBeforeRemoveObjectShareDelegate = null;
   m_OnBeforeChangeObjectShareDelegate = null;
   m_OnAddObjectShareDelegate = null;
   m_OnRemoveObjectShareDelegate = null;
   m_OnChangeObjectShareDelegate = null;
  }
 }

}
