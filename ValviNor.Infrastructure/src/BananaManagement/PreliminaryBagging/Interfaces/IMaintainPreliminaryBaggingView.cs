/*
 * A preliminary bagging edit screen exposes, through getters, its own service, five lookup
 * services and two shared query sub-views, and it raises per-input events. Eight inputs each raise
 * the same four events: entered, left, key down and key press. These are the date picker, the unit
 * parcela, variety and banana entity lookups, and the Rjr, early, bud and inject quantity boxes.
 */
using System;
using System.Windows.Forms;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;

namespace ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Interfaces
{
    public interface IMaintainPreliminaryBaggingView
    {
        /// <summary>
        /// These getters let the holder of the view load lookup data and save records without a
        /// separate reference to each service.
        /// </summary>
        IPreliminaryBaggingService PreliminaryBaggingService { get; }
        IUnitParcelaService UnitParcelaService { get; }
        IVarietyService VarietyService { get; }
        IBananaEntityService BananaEntityService { get; }
        IBananaPeriodService BananaPeriodService { get; }
        IPlantationScopeService PlantationScopeService { get; }
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }
        event EventHandler Loaded;
        /// <summary>
        /// The entered events use plain EventHandler, so a handler learns only the sender and
        /// receives no extra data.
        /// </summary>
        event EventHandler PreliminaryBaggingDatePickerEntered;
        event EventHandler UnitParcelaLookUpEntered;
        event EventHandler VarietyLookUpEntered;
        event EventHandler BananaEntityLookUpEntered;
        event EventHandler RjrQtyTextBoxEntered;
        event EventHandler EarlyQtyTextBoxEntered;
        event EventHandler BudQtyTextBoxEntered;
        event EventHandler InjectQtyTextBoxEntered;
        /// <summary>
        /// The left events follow the same eight inputs in the same order as the entered events
        /// above.
        /// </summary>
        event EventHandler PreliminaryBaggingDatePickerLeft;
        event EventHandler UnitParcelaLookUpLeft;
        event EventHandler VarietyLookUpLeft;
        event EventHandler BananaEntityLookUpLeft;
        event EventHandler RjrQtyTextBoxLeft;
        event EventHandler EarlyQtyTextBoxLeft;
        event EventHandler BudQtyTextBoxLeft;
        event EventHandler InjectQtyTextBoxLeft;
        /// <summary>
        /// KeyEventArgs exposes KeyCode, the modifier state and Handled, so a handler can inspect
        /// the key and set Handled to stop the control's default processing.
        /// </summary>
        event KeyEventHandler PreliminaryBaggingDatePickerKeyDowned;
        event KeyEventHandler UnitParcelaLookUpKeyDowned;
        event KeyEventHandler VarietyLookUpKeyDowned;
        event KeyEventHandler BananaEntityLookUpKeyDowned;
        event KeyEventHandler RjrQtyTextBoxKeyDowned;
        event KeyEventHandler EarlyQtyTextBoxKeyDowned;
        event KeyEventHandler BudQtyTextBoxKeyDowned;
        event KeyEventHandler InjectQtyTextBoxKeyDowned;
        /// <summary>
        /// KeyPressEventArgs carries the typed character as KeyChar plus a Handled flag, so each
        /// handler receives the character that was pressed.
        /// </summary>
        event KeyPressEventHandler PreliminaryBaggingDatePickerEnterKeyPressed;
        event KeyPressEventHandler UnitParcelaLookUpEnterKeyPressed;
        event KeyPressEventHandler VarietyLookUpEnterKeyPressed;
        event KeyPressEventHandler BananaEntityLookUpEnterKeyPressed;
        event KeyPressEventHandler RjrQtyTextBoxEnterKeyPressed;
        event KeyPressEventHandler EarlyQtyTextBoxEnterKeyPressed;
        event KeyPressEventHandler BudQtyTextBoxEnterKeyPressed;
        event KeyPressEventHandler InjectQtyTextBoxEnterKeyPressed;
    }
}
