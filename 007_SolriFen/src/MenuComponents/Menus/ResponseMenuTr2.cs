/*
 * Presents a radio-style menu of twelve s-parameter choices (S13, S14, S23, S24 and S31 through
 * S44) and keeps it in step with the response of the active trace. A click is mapped by the item's
 * Name to a ResponseEnum value, which is sent through ActiveTrace.SetResponse, and SendCommit is
 * then raised. In the other direction, both the trace's ResponseEvent and updateLocalVariables
 * pass the current value to SetResponse, which marks the matching item active. When the base class
 * asks the menu to subscribe, it first checks which of two menus owns the current response, and it
 * hands off with changeMenu instead of subscribing when that is not this one. The subscribeEvent
 * flag records whether the handler is attached, so detaching only happens after a matching attach.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
   /// <summary>
   /// The s-parameters S13, S14, S23, S24, S31, S32, S33, S34, S41, S42, S43, S44;
   /// the remaining responses have a separate menu: ResponseMenuTr
   /// </summary>
   public class ResponseMenuTr2 : BaseMenuControl
   
      {
      #region Declaration

      /// <summary>
      /// Last Response object read from ActiveTrace by updateLocalVariables, replaced each time
      /// that method runs.
      /// </summary>
      private IResponse response ;
      /// <summary>
      /// Cached response value. ActiveTrace_ResponseEvent compares incoming values against it so
      /// that SetResponse runs only on a change, and updateLocalVariables overwrites it from the
      /// trace.
      /// </summary>
      private MTEnum.ResponseEnum responseEnum ;
      /// <summary>
      /// One radio item per s-parameter, each followed by a separator. The Name given to each item
      /// in InitializeComponent is the key that HandleSubClick switches on, so renaming an item's
      /// Name breaks its click mapping.
      /// </summary>
      private SubRMenuItem s13Sel;
      private ToolStripSeparator s13SelSeparator;
      private SubRMenuItem s23Sel;
      private ToolStripSeparator s23SelSeparator;
      private SubRMenuItem s31Sel;
      private ToolStripSeparator s31SelSeparator;
      private SubRMenuItem s32Sel;
      private ToolStripSeparator s32SelSeparator;
      private SubRMenuItem s33Sel;
      private ToolStripSeparator s33SelSeparator;
      private SubRMenuItem s14Sel;
      private ToolStripSeparator s14SelSeparator;
      private SubRMenuItem s24Sel;
      private ToolStripSeparator s24SelSeparator;
      private SubRMenuItem s34Sel;
      private ToolStripSeparator s34SelSeparator;
      private SubRMenuItem s41Sel;
      private ToolStripSeparator s41SelSeparator;
      private SubRMenuItem s42Sel;
      private ToolStripSeparator s42SelSeparator;
      private SubRMenuItem s43Sel;
      private ToolStripSeparator s43SelSeparator;
      private SubRMenuItem s44Sel;
      private ToolStripSeparator s44SelSeparator;

      // Determines whether the ActiveTrace_ResponseEvent of the Response object has been subscribed to currently
      private bool subscribeEvent = false;

      /// <summary>
      /// Disposed in Dispose only when it is not null; InitializeComponent here adds nothing to it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #endregion

      #region Constructor
      /// <summary>
      /// Only builds the items; wiring to the trace's ResponseEvent is left to SubscribeEvents.
      /// </summary>
      public ResponseMenuTr2()
         {
         InitializeComponent ();
         }



      #endregion //Constructor

      #region Private Methods

      /// <summary>
      /// Use to set the low level menu Response param value.
      /// The low level menu Response param values can be set by checking the respective param button
      /// </summary>
      private void SetResponse (MTEnum.ResponseEnum resp )
         {
          // Maps a response value to its item and sets ActiveItem on that one item; no other item
          // is cleared here. A value outside the twelve cases, such as one owned by
          // ResponseMenuTr, matches no case and leaves every item as it was.
          switch (resp)
             {
             case MTEnum.ResponseEnum.m_eS13:
                s13Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS23:
                s23Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS31 :
                  s31Sel.ActiveItem = true;
                  break;
             case MTEnum.ResponseEnum.m_eS32:
                s32Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS33:
                s33Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS14:
                s14Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS24:
                s24Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS34:
                s34Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS41:
                s41Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS42:
                s42Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS43:
                s43Sel.ActiveItem = true;
                break;
             case MTEnum.ResponseEnum.m_eS44:
                s44Sel.ActiveItem = true;
                break;


             }





         }

      #endregion

      #region SubRMenuItem Handler

      /// <summary>
      /// Turns a clicked item into a response value and applies it to the active trace. The lookup
      /// compares the item's Name string, not the item reference, so each case label must equal the
      /// Name assigned in InitializeComponent.
      /// </summary>
      protected override void HandleSubClick (BaseRMenuItem item)
         {
         // The whole lookup and the trace call sit inside the try, so a failure in either ends up
         // in the catch below.
         try
            {

            // Starting value for the lookup. An item whose Name matches none of the cases leaves
            // m_eS12 in place, and that value is what reaches ActiveTrace.SetResponse.
            MTEnum.ResponseEnum name = MTEnum.ResponseEnum.m_eS12;

            // Example: clicking the item named "s41Sel" selects m_eS41, and the switch breaks
            // before the trace is called.
            switch ( item.Name )
               {
               case "s13Sel":
                  name = MTEnum.ResponseEnum.m_eS13;
                  break;
               case "s23Sel":
                  name = MTEnum.ResponseEnum.m_eS23;
                  break;
               case "s31Sel" :
                  name = MTEnum.ResponseEnum.m_eS31;
                  break;
               case "s32Sel":
                  name = MTEnum.ResponseEnum.m_eS32;
                  break;
               case "s33Sel":
                  name = MTEnum.ResponseEnum.m_eS33;
                  break;
               case "s14Sel":
                  name = MTEnum.ResponseEnum.m_eS14;
                  break;
               case "s24Sel":
                  name = MTEnum.ResponseEnum.m_eS24;
                  break;
               case "s34Sel":
                  name = MTEnum.ResponseEnum.m_eS34;
                  break;
               case "s41Sel":
                  name = MTEnum.ResponseEnum.m_eS41;
                  break;
               case "s42Sel":
                  name = MTEnum.ResponseEnum.m_eS42;
                  break;
               case "s43Sel":
                  name = MTEnum.ResponseEnum.m_eS43;
                  break;
               case "s44Sel":
                  name = MTEnum.ResponseEnum.m_eS44;
                  break;
               }


            // Only the trace is changed here; this menu's own SetResponse is not called, so the
            // item state moves through ActiveTrace_ResponseEvent or updateLocalVariables when they
            // run.
            ActiveTrace.SetResponse(name);
            }

         catch ( Exception e )
            {
            // Any exception from the lookup or from ActiveTrace.SetResponse is written to the
            // console and not rethrown, so a click never passes an error on to the caller.
            System.Console.WriteLine ( e.Message );
            }

         finally
            {
            // Runs on both the success and the failure path, so SendCommit is set to true even
            // when SetResponse threw.
            SendCommit = true;
            }
         }

      #endregion //SubRMenuItem Handler


      #region Others


      /// <summary>
      /// Turns a ParamDefEnum into display text: m_M_1_0_dB becomes "1", and every other value
      /// falls back to its enum identifier from ToString.
      /// </summary>
      private string GetProperString ( MTEnum.ParamDefEnum arg )
         {
         if ( arg == MTEnum.ParamDefEnum.m_M_1_0_dB )
            return "1";
         else
            return arg.ToString ();
         }

      /// <summary>
      /// Gives the short label for one of this menu's twelve responses; for example, m_eS42 yields
      /// "S42".
      /// </summary>
      private string GetAppropriateMoreSparamString ( MTEnum.ResponseEnum val )
         {
         // Default label, so a value not listed below, for example one owned by ResponseMenuTr,
         // comes back as "S13" rather than as an empty string.
         string temp = "S13";
         switch ( val )
            {
            case MTEnum.ResponseEnum.m_eS13:
               temp = "S13";
               break;
            case MTEnum.ResponseEnum.m_eS23:
               temp = "S23";
               break;
            case MTEnum.ResponseEnum.m_eS31:
               temp = "S31";
               break;
            case MTEnum.ResponseEnum.m_eS32:
               temp = "S32";
               break;
            case MTEnum.ResponseEnum.m_eS33:
               temp = "S33";
               break;
            case MTEnum.ResponseEnum.m_eS14:
               temp = "S14";
               break;
            case MTEnum.ResponseEnum.m_eS24:
               temp = "S24";
               break;
            case MTEnum.ResponseEnum.m_eS34:
               temp = "S34";
               break;
            case MTEnum.ResponseEnum.m_eS41:
               temp = "S41";
               break;
            case MTEnum.ResponseEnum.m_eS42:
               temp = "S42";
               break;
            case MTEnum.ResponseEnum.m_eS43:
               temp = "S43";
               break;
            case MTEnum.ResponseEnum.m_eS44:
               temp = "S44";
               break;
            }
         return temp ;
         }
      /// <summary>
      /// Get the Appropriate Port string for specified PortNumberEnum 
      /// </summary>
      private string GetAppropriatePortString ( MTEnum.PortNumberEnum port )
         {
         // Default label, so a port value other than the four listed comes back as "Port 1".
         string temp = "Port 1";
         switch ( port )
            {
            case MTEnum.PortNumberEnum.m_ePort1:
               temp = "Port 1";
               break;
            case MTEnum.PortNumberEnum.m_ePort2:
               temp = "Port 2";
               break;
            case MTEnum.PortNumberEnum.m_ePort3:
               temp = "Port 3";
               break;
            case MTEnum.PortNumberEnum.m_ePort4:
               temp = "Port 4";
               break;
            }
         return temp ;
         }

      /// <summary>
      /// Pulls the current response from the active trace, caches it in response and responseEnum,
      /// and marks the matching item. The base call comes last, so it runs after this menu's own
      /// state is current.
      /// </summary>
      protected override void updateLocalVariables ()
         {
         // ActiveTrace.Response must not be null here, because its ParamName is read on the next
         // line.
         response = ActiveTrace.Response ;

         // responseEnum is refreshed here as well as in the event handler. A stale value would
         // make the next ResponseEvent compare against the wrong baseline and could skip a needed
         // SetResponse.
         responseEnum = response.ParamName ;

         SetResponse( responseEnum );

         base.updateLocalVariables ();
         }

      /// <summary>
      /// Decides which of the two response menus owns a value by its position in ResponseEnum.
      /// Values from 0 up to, but not including, m_eS13 go to ResponseMenuTr, while m_eS13,
      /// everything ordered after it and any negative value go to ResponseMenuTr2. For example,
      /// m_eS13 fails the second test and yields "ResponseMenuTr2". The split therefore depends on
      /// the order in which the enum declares its values.
      /// </summary>
      private string GetCorrectResponseMenu ( MTEnum.ResponseEnum tmp )
         {
         string menuName = "";
         if ( tmp >= 0 && tmp < MTEnum.ResponseEnum.m_eS13 )
            menuName = "ResponseMenuTr";
         else
            menuName = "ResponseMenuTr2";
         return menuName;
         }

      /// <summary>
      /// Detaches the ResponseEvent handler only when subscribeEvent says it was attached, then
      /// clears the flag so that a second call does nothing.
      /// </summary>
      private void UnsubscribeIfNeeded ()
         {
         if ( subscribeEvent )
            {
            // A new delegate over the same instance method still removes the earlier subscription,
            // because delegates compare equal by target and method.
            ActiveTrace.ResponseEvent -=
               new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(ActiveTrace_ResponseEvent);
            subscribeEvent = false;
            }
         }

      /// <summary>
      /// Called by the base class to attach or detach. Subscribing first checks who owns the
      /// current response, and it redirects to the other menu when this one does not own it.
      /// </summary>
      protected override void SubscribeEvents ( bool subscribe )
         {
         // Base subscriptions are handled first, before this menu decides whether to stay or to
         // switch.
         base.SubscribeEvents ( subscribe );

         if ( subscribe )
            {
            // Reads the response directly from the trace rather than from the cached responseEnum,
            // which may be stale or unset at this point.
            string menuName = GetCorrectResponseMenu(ActiveTrace.Response.ParamName);
            
            // MenuName is set to "ResponseMenuTr2" in InitializeComponent, so this test passes
            // exactly when the response is at or after m_eS13, or is negative. If either string
            // changes, the match fails and the menu always switches away.
            if ( menuName.CompareTo(MenuName) == 0 )
               {
               // The handler is attached before updateLocalVariables runs, so a response change
               // arriving afterwards is also caught.
               this.ActiveTrace.ResponseEvent +=
                  new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>( this.ActiveTrace_ResponseEvent );

               // Brings the cached value and the marked item in line with the trace straight after
               // attaching, so the menu shows the current selection.
               updateLocalVariables();
               // Recorded so that UnsubscribeIfNeeded knows a handler is attached.
               subscribeEvent = true;
               }
            else
               {
               // Drops any earlier handler before leaving, so this menu stops reacting to response
               // changes while another menu is shown.
               UnsubscribeIfNeeded();
               // Hands control to the menu named by GetCorrectResponseMenu, for example
               // "ResponseMenuTr" when the trace shows a response ordered before m_eS13.
               changeMenu(menuName);
               }
            }
         else
            {
            // Guarded by the flag, so an unsubscribe without a prior subscribe does nothing.
            UnsubscribeIfNeeded ();
            }





         }

      /// <summary>
      /// Reacts to a change in the trace's response. The cached value is compared first, so
      /// repeated notifications of the same value leave the items alone.
      /// </summary>
      private void ActiveTrace_ResponseEvent ( object sender, ThreeParamEventArgs<MTEnum.ResponseEnum> e )
         {
         if ( this.responseEnum != e.ParamValue )
            {
            // A new value outside this menu's twelve is still cached, but SetResponse then marks
            // no item.
            this.responseEnum= e.ParamValue;
            SetResponse( this.responseEnum );
            }
         }

      #endregion //Others
      #region Component Designer generated code

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose ( bool disposing )
         {
         // Owned components are released only on an explicit dispose; on the finalizer path only
         // the base class runs.
         if ( disposing && components != null )
            {
            components.Dispose ();
            }
         base.Dispose ( disposing );
         }

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent ()
         {
            // All twelve item and separator pairs are created before any property is set, because
            // the AddRange below refers to every one of them.
            this.s13Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s13SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s23Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s23SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s31Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s31SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s32Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s32SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s33Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s33SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s14Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s14SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s24Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s24SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s34Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s34SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s41Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s41SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s42Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s42SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s43Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s43SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s44Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s44SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            // Layout is suspended on the strip, the panel and the control while the items are
            // configured, and it is resumed for the same three at the end.
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Single-Mode";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s13Sel,
            this.s13SelSeparator,
            this.s14Sel,
            this.s14SelSeparator,
            this.s23Sel,
            this.s23SelSeparator,
            this.s24Sel,
            this.s24SelSeparator,
            this.s31Sel,
            this.s31SelSeparator,
            this.s32Sel,
            this.s32SelSeparator,
            this.s33Sel,
            this.s33SelSeparator,
            this.s34Sel,
            this.s34SelSeparator,
            this.s41Sel,
            this.s41SelSeparator,
            this.s42Sel,
            this.s42SelSeparator,
            this.s43Sel,
            this.s43SelSeparator,
            this.s44Sel,
            this.s44SelSeparator});
            // The AddRange above fixes the display order as S13, S14, S23, S24, then S31 to S34
            // and S41 to S44, which differs from the order of the field declarations.
            this.rMenuStrip.Size = new System.Drawing.Size(165, 806);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // s13Sel
            // 
            this.s13Sel.ActiveItem = false;
            this.s13Sel.AutoSize = false;
            this.s13Sel.HasAssociatedTable = false;
            this.s13Sel.IsRadio = true;
            // Must equal the case label "s13Sel" in HandleSubClick; the same pairing holds for
            // every item below.
            this.s13Sel.Name = "s13Sel";
            this.s13Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s13Sel.ParamLabel = "S13";
            // All twelve items share the radio group "sparamGrp".
            this.s13Sel.RadioGroupName = "sparamGrp";
            // S13 is the only item created with RadioSelected set to true; every other item starts
            // with it false.
            this.s13Sel.RadioSelected = true;
            this.s13Sel.Rollover = false;
            this.s13Sel.ShowChecked = false;
            this.s13Sel.ShowHasSubMenu = false;
            this.s13Sel.ShowRadio = true;
            this.s13Sel.Size = new System.Drawing.Size(198, 58);
            this.s13Sel.SubMenuName = null;
            this.s13Sel.TableName = null;
            this.s13Sel.Text = "S13";
            this.s13Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s13SelSeparator
            // 
            this.s13SelSeparator.Name = "s13SelSeparator";
            // Each separator is 163 wide, which stays within the 165-wide strip.
            this.s13SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s23Sel
            // 
            this.s23Sel.ActiveItem = false;
            this.s23Sel.AutoSize = false;
            this.s23Sel.HasAssociatedTable = false;
            this.s23Sel.IsRadio = true;
            this.s23Sel.Name = "s23Sel";
            this.s23Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s23Sel.ParamLabel = "S23";
            this.s23Sel.RadioGroupName = "sparamGrp";
            this.s23Sel.RadioSelected = false;
            this.s23Sel.Rollover = false;
            this.s23Sel.ShowChecked = false;
            this.s23Sel.ShowHasSubMenu = false;
            this.s23Sel.ShowRadio = true;
            this.s23Sel.Size = new System.Drawing.Size(198, 58);
            this.s23Sel.SubMenuName = null;
            this.s23Sel.TableName = null;
            this.s23Sel.Text = "S23";
            this.s23Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s23SelSeparator
            // 
            this.s23SelSeparator.Name = "s23SelSeparator";
            this.s23SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s31Sel
            // 
            this.s31Sel.ActiveItem = false;
            this.s31Sel.AutoSize = false;
            this.s31Sel.HasAssociatedTable = false;
            this.s31Sel.IsRadio = true;
            this.s31Sel.Name = "s31Sel";
            this.s31Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s31Sel.ParamLabel = "S31";
            this.s31Sel.RadioGroupName = "sparamGrp";
            this.s31Sel.RadioSelected = false;
            this.s31Sel.Rollover = false;
            this.s31Sel.ShowChecked = false;
            this.s31Sel.ShowHasSubMenu = false;
            this.s31Sel.ShowRadio = true;
            this.s31Sel.Size = new System.Drawing.Size(198, 58);
            this.s31Sel.SubMenuName = null;
            this.s31Sel.TableName = null;
            this.s31Sel.Text = "S31";
            this.s31Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s31SelSeparator
            // 
            this.s31SelSeparator.Name = "s31SelSeparator";
            this.s31SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s32Sel
            // 
            this.s32Sel.ActiveItem = false;
            this.s32Sel.AutoSize = false;
            this.s32Sel.HasAssociatedTable = false;
            this.s32Sel.IsRadio = true;
            this.s32Sel.Name = "s32Sel";
            this.s32Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s32Sel.ParamLabel = "S32";
            this.s32Sel.RadioGroupName = "sparamGrp";
            this.s32Sel.RadioSelected = false;
            this.s32Sel.Rollover = false;
            this.s32Sel.ShowChecked = false;
            this.s32Sel.ShowHasSubMenu = false;
            this.s32Sel.ShowRadio = true;
            this.s32Sel.Size = new System.Drawing.Size(198, 58);
            this.s32Sel.SubMenuName = null;
            this.s32Sel.TableName = null;
            this.s32Sel.Text = "S32";
            this.s32Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s32SelSeparator
            // 
            this.s32SelSeparator.Name = "s32SelSeparator";
            this.s32SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s33Sel
            // 
            this.s33Sel.ActiveItem = false;
            this.s33Sel.AutoSize = false;
            this.s33Sel.HasAssociatedTable = false;
            this.s33Sel.IsRadio = true;
            this.s33Sel.Name = "s33Sel";
            this.s33Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s33Sel.ParamLabel = "S33";
            this.s33Sel.RadioGroupName = "sparamGrp";
            this.s33Sel.RadioSelected = false;
            this.s33Sel.Rollover = false;
            this.s33Sel.ShowChecked = false;
            this.s33Sel.ShowHasSubMenu = false;
            this.s33Sel.ShowRadio = true;
            this.s33Sel.Size = new System.Drawing.Size(198, 58);
            this.s33Sel.SubMenuName = null;
            this.s33Sel.TableName = null;
            this.s33Sel.Text = "S33";
            this.s33Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s33SelSeparator
            // 
            this.s33SelSeparator.Name = "s33SelSeparator";
            this.s33SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s14Sel
            // 
            this.s14Sel.ActiveItem = false;
            this.s14Sel.AutoSize = false;
            this.s14Sel.HasAssociatedTable = false;
            this.s14Sel.IsRadio = true;
            this.s14Sel.Name = "s14Sel";
            this.s14Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s14Sel.ParamLabel = "S14";
            this.s14Sel.RadioGroupName = "sparamGrp";
            this.s14Sel.RadioSelected = false;
            this.s14Sel.Rollover = false;
            this.s14Sel.ShowChecked = false;
            this.s14Sel.ShowHasSubMenu = false;
            this.s14Sel.ShowRadio = true;
            this.s14Sel.Size = new System.Drawing.Size(198, 58);
            this.s14Sel.SubMenuName = null;
            this.s14Sel.TableName = null;
            this.s14Sel.Text = "S14";
            this.s14Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s14SelSeparator
            // 
            this.s14SelSeparator.Name = "s14SelSeparator";
            this.s14SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s24Sel
            // 
            this.s24Sel.ActiveItem = false;
            this.s24Sel.AutoSize = false;
            this.s24Sel.HasAssociatedTable = false;
            this.s24Sel.IsRadio = true;
            this.s24Sel.Name = "s24Sel";
            this.s24Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s24Sel.ParamLabel = "S24";
            this.s24Sel.RadioGroupName = "sparamGrp";
            this.s24Sel.RadioSelected = false;
            this.s24Sel.Rollover = false;
            this.s24Sel.ShowChecked = false;
            this.s24Sel.ShowHasSubMenu = false;
            this.s24Sel.ShowRadio = true;
            this.s24Sel.Size = new System.Drawing.Size(198, 58);
            this.s24Sel.SubMenuName = null;
            this.s24Sel.TableName = null;
            this.s24Sel.Text = "S24";
            this.s24Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s24SelSeparator
            // 
            this.s24SelSeparator.Name = "s24SelSeparator";
            this.s24SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s34Sel
            // 
            this.s34Sel.ActiveItem = false;
            this.s34Sel.AutoSize = false;
            this.s34Sel.HasAssociatedTable = false;
            this.s34Sel.IsRadio = true;
            this.s34Sel.Name = "s34Sel";
            this.s34Sel.NeedRedraw = true;
            this.s34Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s34Sel.ParamLabel = "S34";
            this.s34Sel.RadioGroupName = "sparamGrp";
            this.s34Sel.RadioSelected = false;
            this.s34Sel.Rollover = false;
            this.s34Sel.ShowChecked = false;
            this.s34Sel.ShowHasSubMenu = false;
            this.s34Sel.ShowRadio = true;
            this.s34Sel.Size = new System.Drawing.Size(198, 58);
            this.s34Sel.SubMenuName = null;
            this.s34Sel.TableName = null;
            this.s34Sel.Text = "S34";
            this.s34Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s34SelSeparator
            // 
            this.s34SelSeparator.Name = "s34SelSeparator";
            this.s34SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s41Sel
            // 
            this.s41Sel.ActiveItem = false;
            this.s41Sel.AutoSize = false;
            this.s41Sel.HasAssociatedTable = false;
            this.s41Sel.IsRadio = true;
            this.s41Sel.Name = "s41Sel";
            this.s41Sel.NeedRedraw = true;
            this.s41Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s41Sel.ParamLabel = "S41";
            this.s41Sel.RadioGroupName = "sparamGrp";
            this.s41Sel.RadioSelected = false;
            this.s41Sel.Rollover = false;
            this.s41Sel.ShowChecked = false;
            this.s41Sel.ShowHasSubMenu = false;
            this.s41Sel.ShowRadio = true;
            this.s41Sel.Size = new System.Drawing.Size(198, 58);
            this.s41Sel.SubMenuName = null;
            this.s41Sel.TableName = null;
            this.s41Sel.Text = "S41";
            this.s41Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s41SelSeparator
            // 
            this.s41SelSeparator.Name = "s41SelSeparator";
            this.s41SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s42Sel
            // 
            this.s42Sel.ActiveItem = false;
            this.s42Sel.AutoSize = false;
            this.s42Sel.HasAssociatedTable = false;
            this.s42Sel.IsRadio = true;
            this.s42Sel.Name = "s42Sel";
            this.s42Sel.NeedRedraw = true;
            this.s42Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s42Sel.ParamLabel = "S42";
            this.s42Sel.RadioGroupName = "sparamGrp";
            this.s42Sel.RadioSelected = false;
            this.s42Sel.Rollover = false;
            this.s42Sel.ShowChecked = false;
            this.s42Sel.ShowHasSubMenu = false;
            this.s42Sel.ShowRadio = true;
            this.s42Sel.Size = new System.Drawing.Size(198, 58);
            this.s42Sel.SubMenuName = null;
            this.s42Sel.TableName = null;
            this.s42Sel.Text = "subRMenuItem1";
            this.s42Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s42SelSeparator
            // 
            this.s42SelSeparator.Name = "s42SelSeparator";
            this.s42SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s43Sel
            // 
            this.s43Sel.ActiveItem = false;
            this.s43Sel.AutoSize = false;
            this.s43Sel.HasAssociatedTable = false;
            this.s43Sel.IsRadio = true;
            this.s43Sel.Name = "s43Sel";
            this.s43Sel.NeedRedraw = true;
            this.s43Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s43Sel.ParamLabel = "S43";
            this.s43Sel.RadioGroupName = "sparamGrp";
            this.s43Sel.RadioSelected = false;
            this.s43Sel.Rollover = false;
            this.s43Sel.ShowChecked = false;
            this.s43Sel.ShowHasSubMenu = false;
            this.s43Sel.ShowRadio = true;
            this.s43Sel.Size = new System.Drawing.Size(198, 58);
            this.s43Sel.SubMenuName = null;
            this.s43Sel.TableName = null;
            this.s43Sel.Text = "subRMenuItem1";
            this.s43Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s43SelSeparator
            // 
            this.s43SelSeparator.Name = "s43SelSeparator";
            this.s43SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s44Sel
            // 
            this.s44Sel.ActiveItem = false;
            this.s44Sel.AutoSize = false;
            this.s44Sel.HasAssociatedTable = false;
            this.s44Sel.IsRadio = true;
            this.s44Sel.Name = "s44Sel";
            this.s44Sel.NeedRedraw = true;
            this.s44Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s44Sel.ParamLabel = "S44";
            this.s44Sel.RadioGroupName = "sparamGrp";
            this.s44Sel.RadioSelected = false;
            this.s44Sel.Rollover = false;
            this.s44Sel.ShowChecked = false;
            this.s44Sel.ShowHasSubMenu = false;
            this.s44Sel.ShowRadio = true;
            this.s44Sel.Size = new System.Drawing.Size(198, 58);
            this.s44Sel.SubMenuName = null;
            this.s44Sel.TableName = null;
            this.s44Sel.Text = "subRMenuItem1";
            this.s44Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s44SelSeparator
            // 
            this.s44SelSeparator.Name = "s44SelSeparator";
            this.s44SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // ResponseMenuTr2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // SubscribeEvents compares this value with the result of GetCorrectResponseMenu, so it
            // must stay equal to the "ResponseMenuTr2" string returned there.
            this.MenuName = "ResponseMenuTr2";
            this.Name = "ResponseMenuTr2";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Single-Mode";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            // Only the panel gets PerformLayout after resuming, so its contents are laid out again
            // at once; the strip and the control resume without forcing a layout.
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

         }
      #endregion

      #endregion //Component Designer generated code
      }
   }
