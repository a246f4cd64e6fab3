/*
 * Defines what the form for entering one personnel request must offer to the code that drives it.
 * It exposes the data services that code needs, raises focus, key and value events for each input,
 * and accepts calls that fill lookups, set text, colour, enable, hide, validate and move between
 * those inputs. Control leaves the form through the events and comes back through the void
 * methods. Only GetPersonnelRequestItemRowIndex, the string getters and the service properties
 * return values. Each per-control family of events and methods lists its controls in the same
 * order, so adding a field means adding it to every family that already covers its neighbours.
 */
using ValviNor.Core.DocumentManagement.Dtos;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Core.HumanResources.PersonnelRequest.Dtos;
using ValviNor.Core.SystemManagement.Dtos;
using ValviNor.Infrastructure.DocumentManagement.DocumentRequester.Interfaces;
using ValviNor.Infrastructure.FinancialAccounting.Period.Interfaces;
using ValviNor.Infrastructure.HumanResources.Department.Interfaces;
using ValviNor.Infrastructure.HumanResources.DepartmentSignatory.Interfaces;
using ValviNor.Infrastructure.HumanResources.Employee.Interfaces;
using ValviNor.Infrastructure.HumanResources.Job.Interfaces;
using ValviNor.Infrastructure.HumanResources.PersonnelRequest.Builders;
using ValviNor.Infrastructure.Shared.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserCompany.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.Infrastructure.HumanResources.PersonnelRequest.Interfaces
{
    public interface IMaintainPersonnelRequestView
    {
        /// <summary>
        /// The services are get-only properties, so any code that holds the view can reach them
        /// without keeping its own references.
        /// </summary>
        IPersonnelRequestService PersonnelRequestService { get; }
        IEmployeeService EmployeeService { get; }
        IDocumentRequesterService DocumentRequesterService { get; }
        IDepartmentService DepartmentService { get; }
        IJobService JobService { get; }
        IPeriodService PeriodService { get; }
        IUserCompanyService UserCompanyService { get; }
        IDepartmentSignatoryService DepartmentSignatoryService { get; }
        /// <summary>
        /// The list screen's interface exposes the same toolbar type, so toolbar clicks such as
        /// new, save or delete are handled the same way on both screens.
        /// </summary>
        IListToolbarView ListToolbarView { get; }

        /// <summary>
        /// Loaded is for the form as a whole. The Entered events below cover eighteen input
        /// controls, and the Left, EnterKeyPressed, SetBackColor, NextLeft and NextRight families
        /// each cover those same eighteen.
        /// </summary>
        event EventHandler Loaded;
        event EventHandler BranchLookUpEntered;
        event EventHandler RequestDatePickerEntered;
        event EventHandler DepartmentLookUpEntered;
        event EventHandler RequestTypeLookUpEntered;
        event EventHandler RequesterLookUpEntered;
        event EventHandler JobLookUpEntered;
        event EventHandler GenderLookUpEntered;
        event EventHandler PersonnelQtyTextBoxEntered;
        event EventHandler QualificationTextBoxEntered;
        event EventHandler JustificationTextBoxEntered;
        event EventHandler ReplacedEmployeeTextBoxEntered;
        event EventHandler MinAgeTextBoxEntered;
        event EventHandler MaxAgeTextBoxEntered;
        event EventHandler RequiredDatePickerEntered;
        event EventHandler ReplacementTextBoxEntered;
        event EventHandler EmploymentTypeLookUpEntered;
        event EventHandler StartingSalaryTextBoxEntered;
        event EventHandler RequestMemoTextBoxEntered;
        /// <summary>
        /// The department lookup is the only control that also reports value and text changes, not
        /// just focus changes.
        /// </summary>
        event EventHandler DepartmentLookUpValueChanged;
        event EventHandler DepartmentLookUpTextChanged;

        /// <summary>
        /// Each Left event matches an Entered event above, so a handler can tell when focus leaves
        /// each of the eighteen controls as well as when it arrives.
        /// </summary>
        event EventHandler BranchLookUpLeft;
        event EventHandler RequestDatePickerLeft;
        event EventHandler DepartmentLookUpLeft;
        event EventHandler RequestTypeLookUpLeft;
        event EventHandler RequesterLookUpLeft;
        event EventHandler JobLookUpLeft;
        event EventHandler GenderLookUpLeft;
        event EventHandler PersonnelQtyTextBoxLeft;
        event EventHandler QualificationTextBoxLeft;
        event EventHandler JustificationTextBoxLeft;
        event EventHandler ReplacedEmployeeTextBoxLeft;
        event EventHandler MinAgeTextBoxLeft;
        event EventHandler MaxAgeTextBoxLeft;
        event EventHandler RequiredDatePickerLeft;
        event EventHandler ReplacementTextBoxLeft;
        event EventHandler EmploymentTypeLookUpLeft;
        event EventHandler StartingSalaryTextBoxLeft;
        event EventHandler RequestMemoTextBoxLeft;

        /// <summary>
        /// These use KeyEventHandler, whose arguments carry KeyCode and modifier state. The events
        /// below use KeyPressEventHandler, which carries only the typed character.
        /// </summary>
        event KeyEventHandler ViewKeyDowned;
        event KeyEventHandler DataGridKeyDowned;

        /// <summary>
        /// KeyPressEventArgs exposes KeyChar for the character and Handled, which a handler can set
        /// to stop the control processing the key further.
        /// </summary>
        event KeyPressEventHandler BranchLookUpEnterKeyPressed;
        event KeyPressEventHandler RequestDatePickerEnterKeyPressed;
        event KeyPressEventHandler DepartmentLookUpEnterKeyPressed;
        event KeyPressEventHandler RequestTypeLookUpEnterKeyPressed;
        event KeyPressEventHandler RequesterLookUpEnterKeyPressed;
        event KeyPressEventHandler JobLookUpEnterKeyPressed;
        event KeyPressEventHandler GenderLookUpEnterKeyPressed;
        event KeyPressEventHandler PersonnelQtyTextBoxEnterKeyPressed;
        event KeyPressEventHandler QualificationTextBoxEnterKeyPressed;
        event KeyPressEventHandler JustificationTextBoxEnterKeyPressed;
        event KeyPressEventHandler ReplacedEmployeeTextBoxEnterKeyPressed;
        event KeyPressEventHandler MinAgeTextBoxEnterKeyPressed;
        event KeyPressEventHandler MaxAgeTextBoxEnterKeyPressed;
        event KeyPressEventHandler RequiredDatePickerEnterKeyPressed;
        event KeyPressEventHandler ReplacementTextBoxEnterKeyPressed;
        event KeyPressEventHandler EmploymentTypeLookUpEnterKeyPressed;
        event KeyPressEventHandler StartingSalaryTextBoxEnterKeyPressed;
        event KeyPressEventHandler RequestMemoTextBoxEnterKeyPressed;

        void SetBuild(PersonnelRequestBuild personnelRequestBuild);

        /// <summary>
        /// The per-field SetTextBox methods below take the same DTO type, so one field can be
        /// refreshed without reloading the whole request.
        /// </summary>
        void SetPersonnelRequest(PersonnelRequestDto personnelRequest);
        void SetBranchDatasource(List<UserCompanyDto> userCompanies);
        void SetRequesterDatasource(List<DocumentRequesterDto> requesters);
        /// <summary>
        /// Departments arrive as UserCompanyDto, the same record type as branches, so both lookups
        /// bind to the same shape of data.
        /// </summary>
        void SetDepartmentDatasource(List<UserCompanyDto> departments);
        void SetJobDatasource(List<JobDto> jobs);

        /// <summary>
        /// Each of these eight methods writes one display text box from the request. Branch,
        /// department, job and gender also have a lookup, and the Hide and Show methods further
        /// down switch between the two.
        /// </summary>
        void SetBranchTextBox(PersonnelRequestDto personnelRequest);
        void SetDepartmentTextBox(PersonnelRequestDto personnelRequest);
        void SetRequestTypeTextBox(PersonnelRequestDto personnelRequest);
        void SetRequesterTextBox(PersonnelRequestDto personnelRequest);
        void SetJobTextBox(PersonnelRequestDto personnelRequest);
        void SetGenderTextBox(PersonnelRequestDto personnelRequest);
        void SetEmploymentTypeTextBox(PersonnelRequestDto personnelRequest);
        void SetPayTypeTextBox(PersonnelRequestDto personnelRequest);

        /// <summary>
        /// Every value comes back as a string, including the personnel quantity. Parsing and range
        /// checks are therefore left to the caller.
        /// </summary>
        string GetDepartmentValue();
        string GetRequestTypeValue();
        string GetPersonnelQty();
        string GetGenderValue();
        string GetEmploymentTypeValue();
        string GetPayTypeValue();

        /// <summary>
        /// Returns a position in the item grid rather than the item itself. The caller maps it back
        /// to its own collection and must allow for an index that matches no item.
        /// </summary>
        int GetPersonnelRequestItemRowIndex();
        string GetQualification();
        string GetJustification();
        
        /// <summary>
        /// Each setter takes any Color, so the view does not decide which colour means focused,
        /// valid or invalid.
        /// </summary>
        void SetBranchLookUpBackColor(Color color);
        void SetRequestDatePickerBackColor(Color color);
        void SetDepartmentLookUpBackColor(Color color);
        void SetRequestTypeLookUpBackColor(Color color);
        void SetRequesterLookUpBackColor(Color color);
        void SetJobLookUpBackColor(Color color);
        void SetGenderLookUpBackColor(Color color);
        void SetPersonnelQtyTextBoxBackColor(Color color);
        void SetQualificationTextBoxBackColor(Color color);
        void SetJustificationTextBoxBackColor(Color color);
        void SetReplacedEmployeeTextBoxBackColor(Color color);
        void SetMinAgeTextBoxBackColor(Color color);
        void SetMaxAgeTextBoxBackColor(Color color);
        void SetRequiredDatePickerBackColor(Color color);
        void SetReplacementTextBoxBackColor(Color color);
        void SetEmploymentTypeLookUpBackColor(Color color);
        void SetStartingSalaryTextBoxBackColor(Color color);
        void SetRequestMemoTextBoxBackColor(Color color);

        /// <summary>
        /// One method clears just the qualification field, and the other clears the line-entry
        /// group as a whole.
        /// </summary>
        void SetQualificationTextBoxEmpty();
        void SetLineEntryComponentsEmpty();

        void SetLoaderText(string text);
        void SetFooterText(string text);

        /// <summary>
        /// Enable and disable pairs exist for ten of the date and text inputs. No lookup has one,
        /// and neither does the replacement text box.
        /// </summary>
        void RequestDatePickerEnabled();
        void RequestDatePickerDisabled();

        void PersonnelQtyTextBoxEnabled();
        void PersonnelQtyTextBoxDisabled();

        void QualificationTextBoxEnabled();
        void QualificationTextBoxDisabled();

        void JustificationTextBoxEnabled();
        void JustificationTextBoxDisabled();

        void ReplacedEmployeeTextBoxEnabled();
        void ReplacedEmployeeTextBoxDisabled();

        void MinAgeTextBoxEnabled();
        void MinAgeTextBoxDisabled();

        void MaxAgeTextBoxEnabled();
        void MaxAgeTextBoxDisabled();

        void RequiredDatePickerEnabled();
        void RequiredDatePickerDisabled();

        void StartingSalaryTextBoxEnabled();
        void StartingSalaryTextBoxDisabled();

        void RequestMemoTextBoxEnabled();
        void RequestMemoTextBoxDisabled();

        /// <summary>
        /// There is no single swap call. Moving between the text box and the lookup for one field
        /// takes a Hide call on one and a Show call on the other.
        /// </summary>
        void HideBranchTextBox();
        void ShowBranchTextBox();
        void HideBranchLookUp();
        void ShowBranchLookUp();

        void HideDepartmentTextBox();
        void ShowDepartmentTextBox();
        void HideDepartmentLookUp();
        void ShowDepartmentLookUp();

        /// <summary>
        /// Request type, requester, employment type and pay type have only a text box toggle here.
        /// Even so, the first three raise lookup events above, and pay type has a lookup validator
        /// below.
        /// </summary>
        void HideRequestTypeTextBox();
        void ShowRequestTypeTextBox();

        void HideRequesterTextBox();
        void ShowRequesterTextBox();

        void HideJobTextBox();
        void ShowJobTextBox();
        void HideJobLookUp();
        void ShowJobLookUp();

        void HideGenderTextBox();
        void ShowGenderTextBox();
        void HideGenderLookUp();
        void ShowGenderLookUp();

        void HideEmploymentTypeTextBox();
        void ShowEmploymentTypeTextBox();
        
        void HidePayTypeTextBox();
        void ShowPayTypeTextBox();

        /// <summary>
        /// SetLoaderText above sets the text this panel shows.
        /// </summary>
        void ShowLoaderPanel();
        void HideLoaderPanel();

        /// <summary>
        /// The validators take no arguments and return nothing, so their outcome is not handed back
        /// to the caller as a value.
        /// </summary>
        void ValidateBranchLookUpValue();
        void ValidateDepartmentLookUpValue();
        void ValidateRequestTypeLookUpValue();
        void ValidateRequesterLookUpValue();
        void ValidateGenderLookUpValue();
        void ValidateJobLookUpValue();
        void ValidatePersonnelQty();
        void ValidateEmploymentTypeLookUpValue();
        void ValidatePayTypeLookUpValue();
        void ValidateQualificationValue();
        void ValidateJustificationValue();
        /// <summary>
        /// Each of the eighteen controls has both a NextLeft and a NextRight method, so focus can
        /// be moved in either direction from any input.
        /// </summary>
        void SetBranchLookUpNextLeftComponent();
        void SetRequestDatePickerNextLeftComponent();
        void SetDepartmentLookUpNextLeftComponent();
        void SetRequestTypeLookUpNextLeftComponent();
        void SetRequesterLookUpNextLeftComponent();
        void SetJobLookUpNextLeftComponent();
        void SetGenderLookUpNextLeftComponent();
        void SetPersonnelQtyTextBoxNextLeftComponent();
        void SetQualificationTextBoxNextLeftComponent();
        void SetJustificationTextBoxNextLeftComponent();
        void SetReplacedEmployeeTextBoxNextLeftComponent();
        void SetMinAgeTextBoxNextLeftComponent();
        void SetMaxAgeTextBoxNextLeftComponent();
        void SetRequiredDatePickerNextLeftComponent();
        void SetReplacementTextBoxNextLeftComponent();
        void SetEmploymentTypeLookUpNextLeftComponent();
        void SetStartingSalaryTextBoxNextLeftComponent();
        void SetRequestMemoTextBoxNextLeftComponent();

        void SetBranchLookUpNextRightComponent();
        void SetRequestDatePickerNextRightComponent();
        void SetDepartmentLookUpNextRightComponent();
        void SetRequestTypeLookUpNextRightComponent();
        void SetRequesterLookUpNextRightComponent();
        void SetJobLookUpNextRightComponent();
        void SetGenderLookUpNextRightComponent();
        void SetPersonnelQtyTextBoxNextRightComponent();
        void SetQualificationTextBoxNextRightComponent();
        void SetJustificationTextBoxNextRightComponent();
        void SetReplacedEmployeeTextBoxNextRightComponent();
        void SetMinAgeTextBoxNextRightComponent();
        void SetMaxAgeTextBoxNextRightComponent();
        void SetRequiredDatePickerNextRightComponent();
        void SetReplacementTextBoxNextRightComponent();
        void SetEmploymentTypeLookUpNextRightComponent();
        void SetStartingSalaryTextBoxNextRightComponent();
        void SetRequestMemoTextBoxNextRightComponent();

        /// <summary>
        /// Only three fields can be selected this way: quantity, qualification and justification,
        /// the same three read by GetPersonnelQty, GetQualification and GetJustification.
        /// </summary>
        void SelectPersonnelQtyTextBox();
        void SelectQualificationTextBox();
        void SelectJustificationTextBox();

        void CloseThisView();
    }
}
