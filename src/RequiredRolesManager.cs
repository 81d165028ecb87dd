/*
 * Gives each guarded action, screen, search filter and report a fixed role-code string, as public
 * constants on one static class, so callers can refer to a permission by constant name instead of
 * by literal text. The class has no methods, fields or state, and every member is a compile-time
 * const. The members sit in three regions: two unnumbered generic codes, the general action codes,
 * and the report codes. Most values follow a DRV-plus-three-digits pattern, a handful hold
 * descriptive XX text instead, and two pairs of members share one value.
 */
namespace Veldazo
{
	/// <summary>
	/// Every member is a const, so C# copies its value into each assembly that references it at
	/// compile time. A changed value takes effect in those assemblies only after they are rebuilt.
	/// Keep values distinct: two members holding the same text cannot be told apart by a value
	/// comparison, as happens with the schedule and schedule-date-control create and delete pairs
	/// below.
	/// </summary>
	public static class RequiredRolesManager
	{
		#region Generic Constants

		/// <summary>
		/// This value and the next are the only codes in the class made of letters alone, so
		/// neither can equal any DRV-plus-digits code defined below.
		/// </summary>
		public const string 	DriveAccountManager
			=						"DRVAM";
		public const string		DriveBranchManager
			=						"DRVBRMGR";

		#endregion

		#region Constants

		/// <summary>
		/// Numbered codes start here at DRV001 and mostly rise in declaration order. A new
		/// permission needs a number no other member uses, including the report codes DRV200 to
		/// DRV270 and the later DRV300 series, because a reused number makes two permissions the
		/// same string.
		/// </summary>
		public const string		EditAdvertisingSettings
			=						"DRV001";
		public const string		CanReconcileSchedule
			=						"DRV002";
		/// <summary>
		/// CanChangeAccountManager carries DRV003, while ChangeAccountManager further down carries
		/// DRV083. The names are close, but the strings differ, so matching one by value does not
		/// match the other.
		/// </summary>
		public const string		CanChangeAccountManager
			=						"DRV003";
		public const string		EditScheduleDateControlClocks
			=						"DRV004";
		/// <summary>
		/// EditContractSpotLines (DRV005), EditContractInputSpotLineDetails (DRV006) and
		/// EditContractInputSpotLine (DRV140) are three distinct strings, so matching one code by
		/// value does not match the others.
		/// </summary>
		public const string 	EditContractSpotLines
			=						"DRV005";
		public const string		EditContractInputSpotLineDetails
			=						"DRV006";
		/// <summary>
		/// The input-spot-line codes are scattered: delete is DRV007 and create is DRV008, plain
		/// edit sits far away at DRV140, and the two view codes are DRV138 and DRV139. Find them by
		/// name rather than by number.
		/// </summary>
		public const string		DeleteContractInputSpotLine
			=						"DRV007";
		public const string		CreateContractInputSpotLine
			=						"DRV008";
		public const string		CreateContractInputCostLine
			=						"DRV009";
		public const string		EditContractInputCostLine
			=						"DRV010";
		public const string		DeleteContractInputCostLine
			=						"DRV011";
		public const string		CreateContractInputChargeLine
			=						"DRV012";
		public const string		EditContractInputChargeLine
			=						"DRV013";
		public const string		DeleteContractInputChargeLine
			=						"DRV014";
		public const string		CreateAudioBrief
			=						"DRV015";
		public const string		EditAudioBrief
			=						"DRV016";
		public const string		DeleteAudioBrief
			=						"DRV017";
		public const string		CreateContractAudioLine
			=						"DRV018";
		public const string		EditContractAudioLine
			=						"DRV019";
		public const string		DeleteContractAudioLine
			=						"DRV020";
		/// <summary>
		/// Entity commitment and its rate take DRV021 to DRV026 as two create, edit, delete
		/// triples; the browse-create variant that follows has no number.
		/// </summary>
		public const string		CreateEntityCommitment
			=						"DRV021";
		public const string		EditEntityCommitment
			=						"DRV022";
		public const string		DeleteEntityCommitment
			=						"DRV023";
		public const string		CreateEntityCommitmentRate
			=						"DRV024";
		public const string		EditEntityCommitmentRate
			=						"DRV025";
		public const string		DeleteEntityCommitmentRate
			=						"DRV026";
		/// <summary>
		/// This member holds descriptive XX text instead of a DRV number, so it differs from every
		/// numbered code in the class. The numbering picks up again at DRV027 on the next member,
		/// as if this one were absent.
		/// </summary>
		public const string     CreateEntityCommitmentFromBrowse
			=						"XX - Never Allow Commitment Create From Browse - XX";
		/// <summary>
		/// From here to DRV062, each entity takes three consecutive codes in create, edit, delete
		/// order, for example DRV027 to DRV029 for campaign types.
		/// </summary>
		public const string		CreateAdvertisingCampaignType
			=						"DRV027";
		public const string		EditAdvertisingCampaignType
			=						"DRV028";
		public const string		DeleteAdvertisingCampaignType
			=						"DRV029";
		public const string		CreateAdvertisingCampaign
			=						"DRV030";
		public const string		EditAdvertisingCampaign
			=						"DRV031";
		public const string		DeleteAdvertisingCampaign
			=						"DRV032";
		public const string		CreateAdvertisingCommission
			=						"DRV033";
		public const string		EditAdvertisingCommission
			=						"DRV034";
		public const string		DeleteAdvertisingCommission
			=						"DRV035";
		public const string		CreateAdvertisingDiscount
			=						"DRV036";
		public const string		EditAdvertisingDiscount
			=						"DRV037";
		public const string		DeleteAdvertisingDiscount
			=						"DRV038";
		public const string		CreateAdvertisingProduct
			=						"DRV039";
		public const string		EditAdvertisingProduct
			=						"DRV040";
		public const string		DeleteAdvertisingProduct
			=						"DRV041";
		public const string		CreateAudio
			=						"DRV042";
		public const string		EditAudio
			=						"DRV043";
		public const string		DeleteAudio
			=						"DRV044";
		public const string		CreateBranch
			=						"DRV045";
		public const string		EditBranch
			=						"DRV046";
		public const string		DeleteBranch
			=						"DRV047";
		public const string		CreateContract
			=						"DRV048";
		public const string		EditContract
			=						"DRV049";
		public const string		DeleteContract
			=						"DRV050";
		public const string		CreateCommitmentType
			=						"DRV051";
		public const string		EditCommitmentType
			=						"DRV052";
		public const string		DeleteCommitmentType
			=						"DRV053";
		public const string		CreateDayBreakType
			=						"DRV054";
		public const string		EditDayBreakType
			=						"DRV055";
		public const string		DeleteDayBreakType
			=						"DRV056";
		public const string		CreateDayBreak
			=						"DRV057";
		public const string		EditDayBreak
			=						"DRV058";
		public const string		DeleteDayBreak
			=						"DRV059";
		public const string		CreateDayClock
			=						"DRV060";
		public const string		EditDayClock
			=						"DRV061";
		public const string		DeleteDayClock
			=						"DRV062";
		/// <summary>
		/// From this group through timezones, the verb order flips to edit, create, delete (DRV063,
		/// DRV064, DRV065 here). The next member jumps to DRV070, so no member of this class holds
		/// DRV066 to DRV069.
		/// </summary>
		public const string		EditEntity
			=						"DRV063";
		public const string		CreateEntity
			=						"DRV064";
		public const string		DeleteEntity
			=						"DRV065";
		public const string		EditEntityContactPerson
			=						"DRV070";
		public const string		CreateEntityContactPerson
			=						"DRV071";
		public const string		DeleteEntityContactPerson
			=						"DRV072";
		public const string		EditPerson
			=						"DRV073";
		public const string		CreatePerson
			=						"DRV074";
		public const string		DeletePerson
			=						"DRV075";
		public const string		EditReceivableAccount
			=						"DRV076";
		/// <summary>
		/// Create is the only receivable-account action given XX text. Its neighbours keep DRV076
		/// and DRV078, and no member here holds DRV077.
		/// </summary>
		public const string		CreateReceivableAccount
			=						"XX - Dont Currently Allow Receivable Create In Drive - XX";
		public const string		DeleteReceivableAccount
			=						"DRV078";
		public const string		EditSchedule
			=						"DRV079";
		/// <summary>
		/// CreateSchedule and CreateScheduleDateControl hold identical text, as do DeleteSchedule
		/// and DeleteScheduleDateControl, so within each pair a value comparison cannot tell the
		/// two permissions apart.
		/// </summary>
		public const string		CreateSchedule
			=						"XX - Never Allow Manual Schedule Create - XX";
		public const string		DeleteSchedule
			=						"XX - Never Allow Manual Schedule Delete - XX";
		public const string		EditStaff
			=						"DRV080";
		public const string		CreateStaff
			=						"DRV081";
		public const string		DeleteStaff
			=						"DRV082";
		/// <summary>
		/// This is a separate code from CanChangeAccountManager (DRV003) above.
		/// </summary>
		public const string		ChangeAccountManager
			=						"DRV083";
		public const string		EditStation
			=						"DRV084";
		public const string		CreateStation
			=						"DRV085";
		public const string		DeleteStation
			=						"DRV086";
		public const string		EditStationBrand
			=						"DRV087";
		public const string		CreateStationBrand
			=						"DRV088";
		public const string		DeleteStationBrand
			=						"DRV089";
		public const string		EditTimezone
			=						"DRV090";
		public const string		CreateTimezone
			=						"DRV091";
		public const string		DeleteTimezone
			=						"DRV092";
		/// <summary>
		/// Same text as DeleteSchedule above; changing either value separates the two permissions.
		/// </summary>
		public const string		DeleteScheduleDateControl
			=						"XX - Never Allow Manual Schedule Delete - XX";
		public const string		EditScheduleDateControl
			=						"DRV093";
		/// <summary>
		/// Same text as CreateSchedule above; changing either value separates the two permissions.
		/// </summary>
		public const string		CreateScheduleDateControl
			=						"XX - Never Allow Manual Schedule Create - XX";
		public const string		CanSearchContractsByAccountManager
			=						"DRV094";
		public const string		CanEnterContractDiscounts
			=						"DRV095";
		public const string		CanEnterClientInvoiceNotes
			=						"DRV096";
		public const string		CanApproveDebtorForContract
			=						"DRV097";
		public const string		CanApproveAvailsForContract
			=						"DRV098";
		public const string		CanApproveRateForContract
			=						"DRV099";
		public const string		CanSpecifyScriptWriter
			=						"DRV100";
		public const string		CanSpecifyScriptProducer
			=						"DRV101";
		/// <summary>
		/// The home-page view codes are DRV102 to DRV105 and DRV107, and
		/// CanViewBranchManagerAllHome later takes DRV160, so each home variant has its own string.
		/// </summary>
		public const string		CanViewAllHome
			=						"DRV102";
		public const string		CanViewSalesRepHome
			=						"DRV103";
		public const string		CanViewSchedulesHome
			=						"DRV104";
		public const string		CanViewCreativeHome
			=						"DRV105";
		public const string		CanSearchContractsByBranch
			=						"DRV106";
		public const string		CanViewBranchManagerHome
			=						"DRV107";
		public const string		CanViewAllContractStatusReportStatusOwner
			=						"DRV108";
		public const string		CanEnterReceivableAccountOnContract
			=						"DRV109";
		/// <summary>
		/// From here to DRV139, each member is a view code for an entity that already has create,
		/// edit or delete codes elsewhere in the class. The view code is its own string, separate
		/// from those codes.
		/// </summary>
		public const string		ViewContract
			=						"DRV110";
		public const string		ViewEntity
			=						"DRV111";
		public const string		ViewAdvertisingProduct
			=						"DRV112";
		public const string		ViewStationBrand
			=						"DRV113";
		public const string		ViewDayClock
			=						"DRV114";
		public const string		ViewTimezone
			=						"DRV115";
		public const string		ViewPerson
			=						"DRV116";
		public const string		ViewStaff
			=						"DRV117";
		public const string		ViewBranch
			=						"DRV118";
		public const string		ViewReceivableAccount
			=						"DRV119";
		public const string		ViewAdvertisingCampaignType
			=						"DRV120";
		public const string		ViewCommitmentType
			=						"DRV121";
		public const string		ViewAdvertisingCommission
			=						"DRV122";
		public const string		ViewDayBreakType
			=						"DRV123";
		public const string		ViewAdvertisingDiscount
			=						"DRV124";
		public const string		ViewStation
			=						"DRV125";
		public const string		ViewSchedule
			=						"DRV126";
		public const string		ViewAudio
			=						"DRV127";
		public const string		ViewEntityCommitment
			=						"DRV128";
		public const string		ViewScheduleDateControl
			=						"DRV129";
		public const string		ViewAdvertisingCampaign
			=						"DRV130";
		public const string		ViewAudioBrief
			=						"DRV131";
		public const string		ViewContractAudioLine
			=						"DRV132";
		public const string		ViewEntityContactPerson
			=						"DRV133";
		public const string		ViewEntityCommitmentRate
			=						"DRV134";
		public const string		ViewContractInputCostLine
			=						"DRV135";
		public const string		ViewContractInputChargeLine
			=						"DRV136";
		public const string		ViewDayBreak
			=						"DRV137";
		public const string		ViewContractInputSpotLineDetails
			=						"DRV138";
		public const string		ViewContractInputSpotLine
			=						"DRV139";
		/// <summary>
		/// Plain edit of an input spot line takes DRV140, after the view block, while its create,
		/// delete and detail-edit siblings hold DRV006 to DRV008.
		/// </summary>
		public const string		EditContractInputSpotLine
			=						"DRV140";
		public const string		CanEnterAudioBriefContract
			=						"DRV141";
		public const string		CanSpecifyNetworkContract
			=						"DRV142";
		public const string		CanSpecifyContractStatusReportBranch
			=						"DRV143";
		public const string		CanModifyNextThreeDaysSpots
			=						"DRV144";
		public const string		CanSpecifyNoCreativeContract
			=						"DRV145";
		public const string		CanAllowContractClashes
			=						"DRV146";
		public const string		CanStopReceivableAccount
			=						"DRV147";
		public const string		CanSpecifyAccountManagerDueCommission
			=						"DRV148";
		public const string		CanSpecifyInputSpotLineType
			=						"DRV149";
		public const string		CanSpecifyAvailsReportQuerySoldoutPercentages
			=						"DRV150";
		public const string		CanSearchContractsByOffstationBooking
			=						"DRV151";
		public const string		CanSpecifyNonLocalContractCampaigns
			=						"DRV152";
		public const string		CanSearchContractsByStationBranch
			=						"DRV153";
		public const string		CanSearchEntitiesByBranch
			=						"DRV154";
		public const string		CanSearchAudioBriefsByBranch
			=						"DRV155";
		public const string		CanSpecifyAnyEntityOnContract
			=						"DRV156";
		public const string		CanSearchStationsByBranch
			=						"DRV157";
		public const string		CanSearchSchedulesByBranch
			=						"DRV158";
		public const string		CanSearchAdvertisingCampaignsByBranch
			=						"DRV159";
		public const string		CanViewBranchManagerAllHome
			=						"DRV160";
		public const string		CanSearchDayClocksByBranch
			=						"DRV161";
		public const string		CanResetAllPlayCounts
			=						"DRV162";
		public const string		CanSearchEntityCommitmentsByBranch
			=						"DRV163";
		public const string		CanChangeContractCommission
			=						"DRV164";
		public const string		CanPrintUndeliveredInvoices
			=						"DRV165";
		public const string		CanPrintReceivableInvoicesByBranch
			=						"DRV166";
		public const string		CanEditComboTimezoneSpotLines
			=						"DRV167";
		public const string		CreateContractAlert
			=						"DRV168";
		/// <summary>
		/// The station clock override group takes four consecutive codes, DRV169 to DRV172, with
		/// view placed first and then create, edit and delete.
		/// </summary>
		public const string		ViewStationClockOverride
			=						"DRV169";
		public const string		CreateStationClockOverride
			=						"DRV170";
		public const string		EditStationClockOverride
			=						"DRV171";
		public const string		DeleteStationClockOverride
			=						"DRV172";
		public const string		CanModifyGeneratedContracts
			=						"DRV173";
		public const string		CanOverrideCostBranchDepartment
			=						"DRV174";
		/// <summary>
		/// All four prospect actions hold descriptive XX text. The prospect search codes
		/// CanSearchProspectsByBranch (DRV179) and CanViewProspectSearch (DRV188), by contrast, are
		/// numbered like any other permission.
		/// </summary>
		public const string		ViewProspect
			=						"XX - Never Allow Prospect View - XX";
		public const string		EditProspect
			=						"XX - Never Allow Prospect Edit - XX";
		public const string		CreateProspect
			=						"XX - Never Allow Prospect Create - XX";
		public const string		DeleteProspect
			=						"XX - Never Allow Prospect Delete - XX";
		public const string		CanReplaceDayClocksByBranch
			=						"DRV175";
		public const string		CanEditNetworkDayClock
			=						"DRV176";
		public const string		CanPrintUndeliveredStatements
			=						"DRV177";
		public const string		CanPrintReceivableStatementsByBranch
			=						"DRV178";
		public const string		CanSearchProspectsByBranch
			=						"DRV179";
		public const string		EditCashBookStatementTransaction
			=						"DRV180";
		public const string		CreateCashBookStatementTransaction
			=						"DRV181";
		public const string		DeleteCashBookStatementTransaction
			=						"DRV182";
		public const string		CanDoDailyBanking
			=						"DRV183";
		public const string		CanSpecifyDailyBankingBranch
			=						"DRV184";
		public const string		CanDoAnalyseBanking
			=						"DRV185";
		public const string		CanSpecifyAnalyseBankingBranch
			=						"DRV186";
		public const string		CanEnterReceivableAccountInternalNotes
			=						"DRV187";
		public const string		CanViewProspectSearch
			=						"DRV188";
		public const string		CanCartNational
			=						"DRV189";
		public const string		CanCartAgency
			=						"DRV190";
		public const string		EditImportedContractAudioLine
			=						"DRV191";
		public const string		CanSearchAudioBriefsByInputBranches
			=						"DRV192";
		public const string		CanSearchSchedulesByInputBranches
			=						"DRV193";
		public const string		CanSearchContractsByInputBranches
			=						"DRV194";
		public const string		CanMakeGoodImportedContracts
			=						"DRV195";
		public const string		CanSearchEntitiesByInputBranches
			=						"DRV196";
		public const string		CanEditImportedContractHeader
			=						"DRV197";
		public const string		CanModifyCommitmentContracts
			=						"DRV198";
		/// <summary>
		/// This is the last general code below DRV200. The next member continues at DRV300, leaving
		/// DRV200 to DRV270 to the report region below, so new general codes go in the DRV300
		/// series to avoid those values.
		/// </summary>
		public const string		CanChangeContractHeaderCommitment
			=						"DRV199";
		public const string		CanSearchCommitmentsByAccountManager
			=						"DRV300";
		public const string		CanSearchAudioBriefsByAccountManager
			=						"DRV301";
		/// <summary>
		/// The branch group codes run view, create, edit, delete as DRV302 to DRV305, and DRV305 is
		/// the highest code in the class.
		/// </summary>
		public const string		ViewBranchGroup
			=						"DRV302";
		public const string		CreateBranchGroup
			=						"DRV303";
		public const string		EditBranchGroup
			=						"DRV304";
		public const string		DeleteBranchGroup
			=						"DRV305";
		#endregion

		#region Reports Constants

		/// <summary>
		/// Report codes fill DRV200 to DRV270 in one unbroken run. First comes one view code per
		/// report, then from DRV243 the by-reporting-branches codes, then the contract audit report
		/// at DRV270.
		/// </summary>
		public const string		CanViewReportTwelveMonthClientRevenue
			=						"DRV200";
		public const string		CanViewReportAiredTimes
			=						"DRV201";
		public const string		CanViewReportAvailsForInventoryManager
			=						"DRV202";
		public const string		CanViewReportAvailsForSalesRep
			=						"DRV203";
		public const string		CanViewReportBlankSchedule
			=						"DRV204";
		public const string		CanViewReportChargesCreditsAndCosts
			=						"DRV205";
		public const string		CanViewReportClientAnniversaryList
			=						"DRV206";
		public const string		CanViewReportClientCommitment
			=						"DRV207";
		public const string		CanViewReportClientContractSpotSummary
			=						"DRV208";
		public const string		CanViewReportClientList
			=						"DRV209";
		public const string		CanViewReportClientProfile
			=						"DRV210";
		public const string		CanViewReportCommission
			=						"DRV211";
		public const string		CanViewReportContractChanges
			=						"DRV212";
		public const string		CanViewReportContractConfirmation
			=						"DRV213";
		public const string		CanViewReportContractSummary
			=						"DRV214";
		public const string		CanViewReportControlSchedule
			=						"DRV215";
		public const string		CanViewReportCopywriterStats
			=						"DRV216";
		public const string		CanViewReportNewBusiness
			=						"DRV217";
		public const string		CanViewReportOverdueAccounts
			=						"DRV218";
		public const string		CanViewReportSpotYieldAnalysis
			=						"DRV219";
		public const string		CanViewReportSpotsWithNoAiredTime
			=						"DRV220";
		public const string		CanViewReportTransactionHistory
			=						"DRV221";
		public const string		CanViewReportUninstructedContracts
			=						"DRV222";
		public const string		CanViewReportContractStatus
			=						"DRV223";
		public const string		CanViewReportUnscheduledSpots
			=						"DRV224";
		public const string		CanViewReportUtilisationSummary
			=						"DRV225";
		public const string		CanViewReportSpotsAndCharges
			=						"DRV226";
		public const string		CanViewReportTwelveMonthCosts
			=						"DRV227";
		public const string		CanViewReportAudioScript
			=						"DRV228";
		public const string		CanViewReportMaterialInstructions
			=						"DRV229";
		public const string		CanViewReportPurgedAudio
			=						"DRV230";
		public const string		CanViewReportSpotSchedule
			=						"DRV231";
		public const string		CanViewReportReceivableInvoice
			=						"DRV232";
		public const string		CanViewReportAudioBrief
			=						"DRV233";
		public const string		CanViewReportTwelveMonthRevenue
			=						"DRV234";
		public const string		CanViewReportCampaignList
			=						"DRV235";
		public const string		CanViewReportMonthEndPrePosting
			=						"DRV236";
		public const string		CanViewReportReceivableStatement
			=						"DRV237";
		public const string		CanViewReportCashBookTransactionAnalysis
			=						"DRV238";
		public const string		CanViewReportDailyBanking
			=						"DRV239";
		public const string		CanViewReportScheduledTimes
			=						"DRV240";
		public const string		CanViewReportCreditAccounts
			=						"DRV241";
		public const string		CanViewReportCopywriterScriptsDue
			=						"DRV242";
		/// <summary>
		/// The by-reporting-branches codes, DRV243 to DRV269, are each named after a report that
		/// also has a CanViewReport code above. They run in reverse alphabetical order of report
		/// name, from Utilisation down to ChargesCreditsAndCosts. Not every report has one:
		/// AiredTimes, BlankSchedule, ClientProfile and DailyBanking, for example, have a view code
		/// but no by-branch code.
		/// </summary>
		public const string		CanUtilisationReportByReportingBranches
			=						"DRV243";
		public const string		CanUnscheduledSpotsReportByReportingBranches
			=						"DRV244";
		public const string		CanUninstructedContractsReportByReportingBranches
			=						"DRV245";
		public const string		CanTwelveMonthRevenueReportByReportingBranches
			=						"DRV246";
		public const string		CanTwelveMonthCostsReportByReportingBranches
			=						"DRV247";
		public const string		CanTwelveMonthClientRevenueReportByReportingBranches
			=						"DRV248";
		public const string		CanTransactionHistoryReportByReportingBranches
			=						"DRV249";
		public const string		CanSpotYieldAnalysisReportByReportingBranches
			=						"DRV250";
		public const string		CanSpotsWithNoAiredTimeReportByReportingBranches
			=						"DRV251";
		public const string		CanSpotsAndChargesReportByReportingBranches
			=						"DRV252";
		public const string		CanReceivableInvoiceReportByReportingBranches
			=						"DRV253";
		public const string		CanOverdueAccountsReportByReportingBranches
			=						"DRV254";
		public const string		CanNewBusinessReportByReportingBranches
			=						"DRV255";
		public const string		CanMonthEndPrePostingReportByReportingBranches
			=						"DRV256";
		public const string		CanCreditAccountsReportByReportingBranches
			=						"DRV257";
		public const string		CanCopywriterStatsReportByReportingBranches
			=						"DRV258";
		public const string		CanCopywriterScriptsDueReportByReportingBranches
			=						"DRV259";
		public const string		CanContractSummaryReportByReportingBranches
			=						"DRV260";
		public const string		CanContractStatusReportByReportingBranches
			=						"DRV261";
		public const string		CanContractConfirmationReportByReportingBranches
			=						"DRV262";
		public const string		CanContractChangesReportByReportingBranches
			=						"DRV263";
		public const string		CanCommissionReportByReportingBranches
			=						"DRV264";
		public const string		CanClientListReportByReportingBranches
			=						"DRV265";
		public const string		CanClientContractSpotSummaryReportByReportingBranches
			=						"DRV266";
		public const string		CanClientCommitmentReportByReportingBranches
			=						"DRV267";
		public const string		CanClientAnniversaryReportByReportingBranches
			=						"DRV268";
		public const string		CanChargesCreditsAndCostsReportByReportingBranches
			=						"DRV269";
		/// <summary>
		/// The contract audit report code comes after the by-branch block rather than with the
		/// other view codes, and it has no by-reporting-branches counterpart.
		/// </summary>
		public const string		CanViewReportContractAudit
			=						"DRV270";

		#endregion
	}
}
