namespace CRSim.CRSim_XamlTypeInfo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Markup;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Interop;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml.Media.Animation;
    using Microsoft.UI.Xaml.Media.Media3D;
    using Windows.UI.Xaml.Interop;
    using global::Microsoft.UI.Xaml.Controls;



    partial class XamlTypeInfoProvider
    {
        // Collection of other metadataproviders that this provider depends on. These
        // should be added to the type info returned, as necessary.
        private List<IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    _otherProviders = new List<IXamlMetadataProvider>();
                    IXamlMetadataProvider p;

                    p = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    _otherProviders.Add(p);
                    p = new global::CommunityToolkit.WinUI.Controls.SettingsControlsRns.CommunityToolkit_WinUI_Controls_SettingsControls_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(p);
                }
                return _otherProviders;
            }
        }

        private IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            IXamlType xamlType = null;
            IXamlType incompleteType = null;
            
            foreach(var provider in OtherProviders)
            {
                xamlType = provider.GetXamlType(typeName);
                if(xamlType!=null) {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    else
                    {
                        incompleteType = xamlType;
                    }
                }
            }
            return incompleteType;
        }
        private IXamlType CheckOtherMetadataProvidersForType(Type type)
        {
            IXamlType xamlType = null;
            IXamlType incompleteType = null;
            
            foreach(var provider in OtherProviders)
            {
                xamlType = provider.GetXamlType(type);
                if(xamlType!=null) {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    else
                    {
                        incompleteType = xamlType;
                    }
                }
            }
            return incompleteType;
        }




        private object get_0_XamlControlsResources_UseCompactResources(object instance)
        {
            return ((XamlControlsResources)instance).UseCompactResources;
        }
        private void set_0_XamlControlsResources_UseCompactResources(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources = (bool)Value;
        }

        private object get_1_MicaBackdrop_Kind(object instance)
        {
            return ((MicaBackdrop)instance).Kind;
        }
        private void set_1_MicaBackdrop_Kind(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.MicaBackdrop)instance).Kind = (global::Microsoft.UI.Composition.SystemBackdrops.MicaKind)Value;
        }

        private object get_2_TitleBar_Content(object instance)
        {
            return ((TitleBar)instance).Content;
        }
        private void set_2_TitleBar_Content(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).Content = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_3_TitleBar_Title(object instance)
        {
            return ((TitleBar)instance).Title;
        }
        private void set_3_TitleBar_Title(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).Title = (string)Value;
        }

        private object get_4_TitleBar_IconSource(object instance)
        {
            return ((TitleBar)instance).IconSource;
        }
        private void set_4_TitleBar_IconSource(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }

        private object get_5_TitleBar_IsBackButtonEnabled(object instance)
        {
            return ((TitleBar)instance).IsBackButtonEnabled;
        }
        private void set_5_TitleBar_IsBackButtonEnabled(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).IsBackButtonEnabled = (bool)Value;
        }

        private object get_6_TitleBar_IsBackButtonVisible(object instance)
        {
            return ((TitleBar)instance).IsBackButtonVisible;
        }
        private void set_6_TitleBar_IsBackButtonVisible(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).IsBackButtonVisible = (bool)Value;
        }

        private object get_7_TitleBar_IsPaneToggleButtonVisible(object instance)
        {
            return ((TitleBar)instance).IsPaneToggleButtonVisible;
        }
        private void set_7_TitleBar_IsPaneToggleButtonVisible(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).IsPaneToggleButtonVisible = (bool)Value;
        }

        private object get_8_TitleBar_LeftHeader(object instance)
        {
            return ((TitleBar)instance).LeftHeader;
        }
        private void set_8_TitleBar_LeftHeader(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).LeftHeader = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_9_TitleBar_RightHeader(object instance)
        {
            return ((TitleBar)instance).RightHeader;
        }
        private void set_9_TitleBar_RightHeader(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).RightHeader = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_10_TitleBar_Subtitle(object instance)
        {
            return ((TitleBar)instance).Subtitle;
        }
        private void set_10_TitleBar_Subtitle(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TitleBar)instance).Subtitle = (string)Value;
        }

        private object get_11_TitleBar_TemplateSettings(object instance)
        {
            return ((TitleBar)instance).TemplateSettings;
        }

        private object get_12_NavigationView_IsBackButtonVisible(object instance)
        {
            return ((NavigationView)instance).IsBackButtonVisible;
        }
        private void set_12_NavigationView_IsBackButtonVisible(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible = (global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible)Value;
        }

        private object get_13_NavigationView_IsBackEnabled(object instance)
        {
            return ((NavigationView)instance).IsBackEnabled;
        }
        private void set_13_NavigationView_IsBackEnabled(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled = (bool)Value;
        }

        private object get_14_NavigationView_MenuItems(object instance)
        {
            return (IList<object>)((NavigationView)instance).MenuItems;
        }

        private object get_15_NavigationView_AlwaysShowHeader(object instance)
        {
            return ((NavigationView)instance).AlwaysShowHeader;
        }
        private void set_15_NavigationView_AlwaysShowHeader(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader = (bool)Value;
        }

        private object get_16_NavigationView_AutoSuggestBox(object instance)
        {
            return ((NavigationView)instance).AutoSuggestBox;
        }
        private void set_16_NavigationView_AutoSuggestBox(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox = (global::Microsoft.UI.Xaml.Controls.AutoSuggestBox)Value;
        }

        private object get_17_NavigationView_CompactModeThresholdWidth(object instance)
        {
            return ((NavigationView)instance).CompactModeThresholdWidth;
        }
        private void set_17_NavigationView_CompactModeThresholdWidth(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth = (double)Value;
        }

        private object get_18_NavigationView_CompactPaneLength(object instance)
        {
            return ((NavigationView)instance).CompactPaneLength;
        }
        private void set_18_NavigationView_CompactPaneLength(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength = (double)Value;
        }

        private object get_19_NavigationView_ContentOverlay(object instance)
        {
            return ((NavigationView)instance).ContentOverlay;
        }
        private void set_19_NavigationView_ContentOverlay(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_20_NavigationView_DisplayMode(object instance)
        {
            return ((NavigationView)instance).DisplayMode;
        }

        private object get_21_NavigationView_ExpandedModeThresholdWidth(object instance)
        {
            return ((NavigationView)instance).ExpandedModeThresholdWidth;
        }
        private void set_21_NavigationView_ExpandedModeThresholdWidth(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth = (double)Value;
        }

        private object get_22_NavigationView_FooterMenuItems(object instance)
        {
            return (IList<object>)((NavigationView)instance).FooterMenuItems;
        }

        private object get_23_NavigationView_FooterMenuItemsSource(object instance)
        {
            return ((NavigationView)instance).FooterMenuItemsSource;
        }
        private void set_23_NavigationView_FooterMenuItemsSource(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource = Value;
        }

        private object get_24_NavigationView_Header(object instance)
        {
            return ((NavigationView)instance).Header;
        }
        private void set_24_NavigationView_Header(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header = Value;
        }

        private object get_25_NavigationView_HeaderTemplate(object instance)
        {
            return ((NavigationView)instance).HeaderTemplate;
        }
        private void set_25_NavigationView_HeaderTemplate(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object get_26_NavigationView_IsPaneOpen(object instance)
        {
            return ((NavigationView)instance).IsPaneOpen;
        }
        private void set_26_NavigationView_IsPaneOpen(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen = (bool)Value;
        }

        private object get_27_NavigationView_IsPaneToggleButtonVisible(object instance)
        {
            return ((NavigationView)instance).IsPaneToggleButtonVisible;
        }
        private void set_27_NavigationView_IsPaneToggleButtonVisible(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible = (bool)Value;
        }

        private object get_28_NavigationView_IsPaneVisible(object instance)
        {
            return ((NavigationView)instance).IsPaneVisible;
        }
        private void set_28_NavigationView_IsPaneVisible(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible = (bool)Value;
        }

        private object get_29_NavigationView_IsSettingsVisible(object instance)
        {
            return ((NavigationView)instance).IsSettingsVisible;
        }
        private void set_29_NavigationView_IsSettingsVisible(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible = (bool)Value;
        }

        private object get_30_NavigationView_IsTitleBarAutoPaddingEnabled(object instance)
        {
            return ((NavigationView)instance).IsTitleBarAutoPaddingEnabled;
        }
        private void set_30_NavigationView_IsTitleBarAutoPaddingEnabled(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled = (bool)Value;
        }

        private object get_31_NavigationView_MenuItemContainerStyle(object instance)
        {
            return ((NavigationView)instance).MenuItemContainerStyle;
        }
        private void set_31_NavigationView_MenuItemContainerStyle(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object get_32_NavigationView_MenuItemContainerStyleSelector(object instance)
        {
            return ((NavigationView)instance).MenuItemContainerStyleSelector;
        }
        private void set_32_NavigationView_MenuItemContainerStyleSelector(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector)Value;
        }

        private object get_33_NavigationView_MenuItemTemplate(object instance)
        {
            return ((NavigationView)instance).MenuItemTemplate;
        }
        private void set_33_NavigationView_MenuItemTemplate(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object get_34_NavigationView_MenuItemTemplateSelector(object instance)
        {
            return ((NavigationView)instance).MenuItemTemplateSelector;
        }
        private void set_34_NavigationView_MenuItemTemplateSelector(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_35_NavigationView_MenuItemsSource(object instance)
        {
            return ((NavigationView)instance).MenuItemsSource;
        }
        private void set_35_NavigationView_MenuItemsSource(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource = Value;
        }

        private object get_36_NavigationView_OpenPaneLength(object instance)
        {
            return ((NavigationView)instance).OpenPaneLength;
        }
        private void set_36_NavigationView_OpenPaneLength(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength = (double)Value;
        }

        private object get_37_NavigationView_OverflowLabelMode(object instance)
        {
            return ((NavigationView)instance).OverflowLabelMode;
        }
        private void set_37_NavigationView_OverflowLabelMode(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode)Value;
        }

        private object get_38_NavigationView_PaneCustomContent(object instance)
        {
            return ((NavigationView)instance).PaneCustomContent;
        }
        private void set_38_NavigationView_PaneCustomContent(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_39_NavigationView_PaneDisplayMode(object instance)
        {
            return ((NavigationView)instance).PaneDisplayMode;
        }
        private void set_39_NavigationView_PaneDisplayMode(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode)Value;
        }

        private object get_40_NavigationView_PaneFooter(object instance)
        {
            return ((NavigationView)instance).PaneFooter;
        }
        private void set_40_NavigationView_PaneFooter(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_41_NavigationView_PaneHeader(object instance)
        {
            return ((NavigationView)instance).PaneHeader;
        }
        private void set_41_NavigationView_PaneHeader(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_42_NavigationView_PaneTitle(object instance)
        {
            return ((NavigationView)instance).PaneTitle;
        }
        private void set_42_NavigationView_PaneTitle(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle = (string)Value;
        }

        private object get_43_NavigationView_PaneToggleButtonStyle(object instance)
        {
            return ((NavigationView)instance).PaneToggleButtonStyle;
        }
        private void set_43_NavigationView_PaneToggleButtonStyle(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object get_44_NavigationView_SelectedItem(object instance)
        {
            return ((NavigationView)instance).SelectedItem;
        }
        private void set_44_NavigationView_SelectedItem(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem = Value;
        }

        private object get_45_NavigationView_SelectionFollowsFocus(object instance)
        {
            return ((NavigationView)instance).SelectionFollowsFocus;
        }
        private void set_45_NavigationView_SelectionFollowsFocus(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus = (global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus)Value;
        }

        private object get_46_NavigationView_SettingsItem(object instance)
        {
            return ((NavigationView)instance).SettingsItem;
        }

        private object get_47_NavigationView_ShoulderNavigationEnabled(object instance)
        {
            return ((NavigationView)instance).ShoulderNavigationEnabled;
        }
        private void set_47_NavigationView_ShoulderNavigationEnabled(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled = (global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled)Value;
        }

        private object get_48_NavigationView_TemplateSettings(object instance)
        {
            return ((NavigationView)instance).TemplateSettings;
        }

        private object get_49_NavigationViewItem_Icon(object instance)
        {
            return ((NavigationViewItem)instance).Icon;
        }
        private void set_49_NavigationViewItem_Icon(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).Icon = (global::Microsoft.UI.Xaml.Controls.IconElement)Value;
        }

        private object get_50_NavigationViewItem_CompactPaneLength(object instance)
        {
            return ((NavigationViewItem)instance).CompactPaneLength;
        }

        private object get_51_NavigationViewItem_HasUnrealizedChildren(object instance)
        {
            return ((NavigationViewItem)instance).HasUnrealizedChildren;
        }
        private void set_51_NavigationViewItem_HasUnrealizedChildren(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).HasUnrealizedChildren = (bool)Value;
        }

        private object get_52_NavigationViewItem_InfoBadge(object instance)
        {
            return ((NavigationViewItem)instance).InfoBadge;
        }
        private void set_52_NavigationViewItem_InfoBadge(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).InfoBadge = (global::Microsoft.UI.Xaml.Controls.InfoBadge)Value;
        }

        private object get_53_NavigationViewItem_IsChildSelected(object instance)
        {
            return ((NavigationViewItem)instance).IsChildSelected;
        }
        private void set_53_NavigationViewItem_IsChildSelected(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsChildSelected = (bool)Value;
        }

        private object get_54_NavigationViewItem_IsExpanded(object instance)
        {
            return ((NavigationViewItem)instance).IsExpanded;
        }
        private void set_54_NavigationViewItem_IsExpanded(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsExpanded = (bool)Value;
        }

        private object get_55_NavigationViewItem_MenuItems(object instance)
        {
            return (IList<object>)((NavigationViewItem)instance).MenuItems;
        }

        private object get_56_NavigationViewItem_MenuItemsSource(object instance)
        {
            return ((NavigationViewItem)instance).MenuItemsSource;
        }
        private void set_56_NavigationViewItem_MenuItemsSource(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItemsSource = Value;
        }

        private object get_57_NavigationViewItem_SelectsOnInvoked(object instance)
        {
            return ((NavigationViewItem)instance).SelectsOnInvoked;
        }
        private void set_57_NavigationViewItem_SelectsOnInvoked(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).SelectsOnInvoked = (bool)Value;
        }

        private object get_58_NavigationViewItemBase_IsSelected(object instance)
        {
            return ((NavigationViewItemBase)instance).IsSelected;
        }
        private void set_58_NavigationViewItemBase_IsSelected(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase)instance).IsSelected = (bool)Value;
        }

        private object get_59_ImageIconSource_ImageSource(object instance)
        {
            return ((ImageIconSource)instance).ImageSource;
        }
        private void set_59_ImageIconSource_ImageSource(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ImageIconSource)instance).ImageSource = (global::Microsoft.UI.Xaml.Media.ImageSource)Value;
        }

        private object get_60_DashboardPage_ViewModel(object instance)
        {
            return ((global::CRSim.Views.DashboardPage)instance).ViewModel;
        }

        private object get_61_InputDialog_InputText(object instance)
        {
            return ((global::CRSim.Views.InputDialog)instance).InputText;
        }
        private void set_61_InputDialog_InputText(object instance, Object Value)
        {
            ((global::CRSim.Views.InputDialog)instance).InputText = (string)Value;
        }

        private object get_62_NumberBox_Header(object instance)
        {
            return ((NumberBox)instance).Header;
        }
        private void set_62_NumberBox_Header(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header = Value;
        }

        private object get_63_NumberBox_Value(object instance)
        {
            return ((NumberBox)instance).Value;
        }
        private void set_63_NumberBox_Value(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value = (double)Value;
        }

        private object get_64_NumberBox_SpinButtonPlacementMode(object instance)
        {
            return ((NumberBox)instance).SpinButtonPlacementMode;
        }
        private void set_64_NumberBox_SpinButtonPlacementMode(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode)Value;
        }

        private object get_65_NumberBox_Minimum(object instance)
        {
            return ((NumberBox)instance).Minimum;
        }
        private void set_65_NumberBox_Minimum(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum = (double)Value;
        }

        private object get_66_NumberBox_SmallChange(object instance)
        {
            return ((NumberBox)instance).SmallChange;
        }
        private void set_66_NumberBox_SmallChange(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange = (double)Value;
        }

        private object get_67_NumberBox_LargeChange(object instance)
        {
            return ((NumberBox)instance).LargeChange;
        }
        private void set_67_NumberBox_LargeChange(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange = (double)Value;
        }

        private object get_68_NumberBox_AcceptsExpression(object instance)
        {
            return ((NumberBox)instance).AcceptsExpression;
        }
        private void set_68_NumberBox_AcceptsExpression(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression = (bool)Value;
        }

        private object get_69_NumberBox_Description(object instance)
        {
            return ((NumberBox)instance).Description;
        }
        private void set_69_NumberBox_Description(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description = Value;
        }

        private object get_70_NumberBox_HeaderTemplate(object instance)
        {
            return ((NumberBox)instance).HeaderTemplate;
        }
        private void set_70_NumberBox_HeaderTemplate(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object get_71_NumberBox_IsWrapEnabled(object instance)
        {
            return ((NumberBox)instance).IsWrapEnabled;
        }
        private void set_71_NumberBox_IsWrapEnabled(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled = (bool)Value;
        }

        private object get_72_NumberBox_Maximum(object instance)
        {
            return ((NumberBox)instance).Maximum;
        }
        private void set_72_NumberBox_Maximum(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum = (double)Value;
        }

        private object get_73_NumberBox_NumberFormatter(object instance)
        {
            return ((NumberBox)instance).NumberFormatter;
        }
        private void set_73_NumberBox_NumberFormatter(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter = (global::Windows.Globalization.NumberFormatting.INumberFormatter2)Value;
        }

        private object get_74_NumberBox_PlaceholderText(object instance)
        {
            return ((NumberBox)instance).PlaceholderText;
        }
        private void set_74_NumberBox_PlaceholderText(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText = (string)Value;
        }

        private object get_75_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance)
        {
            return ((NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus;
        }
        private void set_75_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus = (bool)Value;
        }

        private object get_76_NumberBox_SelectionFlyout(object instance)
        {
            return ((NumberBox)instance).SelectionFlyout;
        }
        private void set_76_NumberBox_SelectionFlyout(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout = (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)Value;
        }

        private object get_77_NumberBox_SelectionHighlightColor(object instance)
        {
            return ((NumberBox)instance).SelectionHighlightColor;
        }
        private void set_77_NumberBox_SelectionHighlightColor(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor = (global::Microsoft.UI.Xaml.Media.SolidColorBrush)Value;
        }

        private object get_78_NumberBox_Text(object instance)
        {
            return ((NumberBox)instance).Text;
        }
        private void set_78_NumberBox_Text(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text = (string)Value;
        }

        private object get_79_NumberBox_TextReadingOrder(object instance)
        {
            return ((NumberBox)instance).TextReadingOrder;
        }
        private void set_79_NumberBox_TextReadingOrder(object instance, Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder = (global::Microsoft.UI.Xaml.TextReadingOrder)Value;
        }

    }
}
