/*
 * Runs a four-page license activation wizard inside one frame: license number entry, then a mode
 * choice, then either an online user-data page or a manual code page. Back and Next switch on the
 * current page URL to check that page's inputs and to navigate. The last two pages call
 * HandleActivation and then close the window. Pages are loaded once and reused, so values typed on
 * earlier pages can still be read later through GetPage. The constructor sets up the borderless
 * frame, sets the centering mode and opens the first page.
 */
namespace Soldevio.Desktop{using Data;using System.Runtime.InteropServices;using System;using System.Collections.Generic;using System.Windows;using System.Windows.Controls;using System.Windows.Input;public partial class WindowActivation:Window{readonly Dictionary<string,Page>pageCache=new Dictionary<string,Page>();const string page1_info="Pages/PageActivationInfo.xaml",page2_data="Pages/PageActivationData.xaml",page_user="Pages/PageActivationUser.xaml",page_manual="Pages/PageActivationManual.xaml";BorderlessWrapper borderlessWrapper;string currentPage;ActExInfo actExInfo;public WindowActivation(){InitializeComponent();Localize();borderlessWrapper=new BorderlessWrapper(this){TitleAreas=new FrameworkElement[]{wpfTitle,wpfTitle.tbTitle},BorderLength=1,CanResize=false,CanMaximize=false,AllowAnimation=false};CenterLocation();Navigate(page1_info);}
/// <summary>
/// Writes into the cached first page, so the key is still there when Next later reads that page.
/// </summary>
public void SetLicenseKey(string licenseKey){((PageActivationInfo)GetPage(page1_info)).tboxLicNumber.Text=licenseKey;}
void Localize(){Title=Localizer.Localize("activation");buttonBack.Content=Localizer.Localize("moveBack");buttonNext.Content=Localizer.Localize("moveForward");buttonCancel.Content=Localizer.Localize("cancel");}
Page GetPage(string url){Page page=null;
// Each XAML path is loaded at most once, and later calls return the same instance, so entered text
// survives moving back and forth.
lock(pageCache){if(!pageCache.TryGetValue(url,out page)){page=(Page)Application.LoadComponent(new Uri(url,UriKind.Relative));pageCache.Add(url,page);}}return page;}
/// <summary>
/// Clearing the frame's back entries leaves navigation to currentPage and the window's own buttons.
/// Back is hidden on the first page, and Next reads Finish on the two final pages.
/// </summary>
Page Navigate(string url){Page page=GetPage(url);mainFrame.Content=page;
// Remove back entries, in case they exist
while(mainFrame.CanGoBack)mainFrame.RemoveBackEntry();currentPage=url;
// [Back] button
buttonBack.Visibility=url==page1_info?Visibility.Hidden:Visibility.Visible;
// [Next/Finish] button
buttonNext.Content=url==page_user||url==page_manual?Localizer.Localize("finish"):Localizer.Localize("moveForward");return page;}
/// <summary>
/// Centers on the owner window when one is set, otherwise on the screen.
/// </summary>
void CenterLocation(){if(Owner==null){WindowStartupLocation=WindowStartupLocation.CenterScreen;return;}WindowStartupLocation=WindowStartupLocation.CenterOwner;}
/// <summary>
/// The window shows in the taskbar only when it has no owner.
/// </summary>
void Window_Loaded(object sender,RoutedEventArgs e){if(Owner==null){ShowInTaskbar=true;return;}ShowInTaskbar=false;}
/// <summary>
/// Both final pages go back to the mode page, and an unknown page throws.
/// </summary>
void buttonBack_Click(object sender,RoutedEventArgs e){switch(currentPage){case page2_data:Navigate(page1_info);break;case page_user:Navigate(page2_data);break;case page_manual:Navigate(page2_data);break;default:throw new InvalidOperationException("Unknown page: "+currentPage);}}
/// <summary>
/// Automatic mode needs the IP storage box checked (otherwise a warning and no move) and a working
/// internet connection. Manual mode copies the license number into the manual page. On the user
/// page, the data storage box is checked only if the data was edited. Both final cases close only
/// when HandleActivation returns without throwing.
/// </summary>
void buttonNext_Click(object sender,RoutedEventArgs e){switch(currentPage){case page1_info:if(string.IsNullOrEmpty(((PageActivationInfo)GetPage(page1_info)).tboxLicNumber.Text)){throw new Exception(Localizer.Localize("errorLicNumberEmpty"));}Navigate(page2_data);break;case page2_data:{PageActivationInfo info=(PageActivationInfo)GetPage(page1_info);PageActivationData data=(PageActivationData)GetPage(page2_data);if(data.rbModeAuto.IsChecked==true){if(data.cbIpStorage.IsChecked!=true){MessageBox.Show(Localizer.Localize("activationIpStorageAgreementNeeded"),Localizer.Localize("activation"),MessageBoxButton.OK,MessageBoxImage.Warning);return;}if(Support.CheckForInternetConnection())Navigate(page_user);else throw new Exception(Localizer.Localize("noInternet"));}else{// We have manual activation; set license number and navigate to the manual page
                    ((PageActivationManual)GetPage(page_manual)).tboxLicenseNumber.Text=info.tboxLicNumber.Text;Navigate(page_manual);}}break;case page_user:{PageActivationInfo info=(PageActivationInfo)GetPage(page1_info);PageActivationUser user=(PageActivationUser)GetPage(page_user);string licNumber=info.tboxLicNumber.Text;ActExInfo actExInfo=user.actExInfo;
// Check whether anything changed; if so, we will need the data storage agreement
if(user.Edited()){if(user.cbDataStorage.IsChecked!=true){MessageBox.Show(Localizer.Localize("activationDataStorageAgreementNeeded"),Localizer.Localize("activation"),MessageBoxButton.OK,MessageBoxImage.Warning);return;}}
// Handle online product activation
HandleActivation(licNumber,null,actExInfo);Close();}break;case page_manual:{PageActivationManual manual=(PageActivationManual)GetPage(page_manual);string licenseNumber=manual.tboxLicenseNumber.Text;string activationCode=manual.tboxCode.Text;if(string.IsNullOrEmpty(activationCode))throw new Exception(Localizer.Localize("errorActivationCodeEmpty"));
// Handle offline product activation
HandleActivation(licenseNumber,activationCode,null);Close();}break;default:throw new InvalidOperationException("Unknown page: "+currentPage);}}
void buttonCancel_Click(object sender,RoutedEventArgs e){Close();}
void Window_KeyDown(object sender,KeyEventArgs e){if(e.Key==Key.Escape){Close();}}
/// <summary>
/// Sets the license number, then activates online when activationCode is null or empty, and offline
/// with the code otherwise.
/// </summary>
void HandleActivation(string licNumber,string activationCode,ActExInfo actExInfo){// NOTE: success is determined by a change of LicManager.StatusChangeDate
// For example, an activation call that returns normally but leaves the date unchanged still counts
// as failure. On failure the previous serial number is restored, and any error from that is
// ignored. The kept exception is then rethrown, or a generic localized error if none was kept,
// which is the case for a COMException because that catch stores nothing.
DateTime prevStatusChangeTime=LicManager.StatusChangeDate;string prevSerialNumber=LicManager.SerialNumber;bool success=false;Exception ex=null;try{
// Change license number
GlobalApp.SystemDM.ChangeLicenseNumber(licNumber);if(string.IsNullOrEmpty(activationCode))GlobalApp.SystemDM.ActivateProduct(actExInfo,Localizer.Language,"","","");else GlobalApp.SystemDM.ActivateProduct(activationCode);success=prevStatusChangeTime!=LicManager.StatusChangeDate;}catch(COMException)
        {}catch(Exception ex1){ex=ex1;}if(!success){try{
// Restore previously used license number
GlobalApp.SystemDM.ChangeLicenseNumber(prevSerialNumber);}catch{}
// THEN, throw the original exception
throw ex??new Exception(Localizer.Localize("errorActivationProduct"));}MessageBox.Show(this,Localizer.Localize("licProductActivated"),Localizer.Localize("activation"),MessageBoxButton.OK,MessageBoxImage.Information);}}}
