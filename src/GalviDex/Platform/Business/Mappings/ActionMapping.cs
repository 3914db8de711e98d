/*
 * Converts actions between the platform entity and the client model in both directions, using two
 * AutoMapper maps registered when the profile is configured. Going to the model, the state and
 * type enums become plain ints, and a missing address number becomes 0. Coming back, the ints are
 * cast back to the enums, and the entity's database and bookkeeping members are left untouched.
 * Caption text only flows from the model to the entity.
 */
using System;
using System.ServiceModel;
using AutoMapper;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Business.Mappings
{
    public class ActionMapping : Profile
    {
        /// <summary>
        /// Configures the Action-Mapping Business Client Entity. <br />
        /// </summary>
        protected override void Configure()
        {
            // The enums are cast to their underlying int. For example, an ActionState whose value
            // is 2 arrives as WTActionState 2. A null AddressNr is written as 0. The caption and
            // address list are ignored here, so they keep whatever value the model already had.
            Mapper.CreateMap<GalviDex.Platform.WTEntities.Action, LanriNor.Models.ActionModel>()
                    .ForMember(o => o.Nr, y => y.MapFrom(source => source.Nr))
                    .ForMember(o => o.CaptionColor, y => y.Ignore())
                    .ForMember(o => o.CaptionText, y => y.Ignore())
                    .ForMember(o => o.WTActionType, y => y.MapFrom(source => (int)source.ActionType))
                    .ForMember(o => o.WTActionState, y => y.MapFrom(source => (int)source.ActionState))
                    .ForMember(o => o.Addresses, y => y.Ignore())
                    .ForMember(o => o.AddressNr, y => y.MapFrom(source => source.AddressNr ?? 0))
                    .ForMember(o => o.DateEnd, y => y.MapFrom(source => source.DateEnd))
                    .ForMember(o => o.DateStart, y => y.MapFrom(source => source.DateStart))
                    .ForMember(o => o.Debit, y => y.MapFrom(source => source.Debit))
                    .ForMember(o => o.Price, y => y.MapFrom(source => source.Price))
                    .ForMember(o => o.Text, y => y.MapFrom(source => source.Text))
                    .ForMember(o => o.MID, y => y.MapFrom(source => source.MID))
                    .ForMember(o => o.TID, y => y.MapFrom(source => source.TID))
                    .ForMember(o => o.UNr, y => y.MapFrom(source => source.UNr))
                    .ForMember(o => o.UserName, y => y.MapFrom(source => source.UserName))
                    .ForMember(o => o.Value, y => y.MapFrom(source => source.Value));

            // Ints are cast back to WTActionStates and WTActionTypes with no range check. An int
            // that matches no enum member gives an undefined enum value and no error. AddressNr is
            // copied as it stands, so an address that was null and became 0 on the way out comes
            // back as 0. Caption is filled from CaptionText. Members such as DBMeta, TableName and
            // Changed are ignored, which leaves the target entity's own values in place.
            Mapper.CreateMap<LanriNor.Models.ActionModel, GalviDex.Platform.WTEntities.Action>()
                .ForMember(o => o.AccountNrFrom, y => y.Ignore())
                .ForMember(o => o.AccountNrTo, y => y.Ignore())
                .ForMember(o => o.ActionState, y => y.MapFrom(source => (WTActionStates)source.WTActionState))
                .ForMember(o => o.ActionType, y => y.MapFrom(source => (WTActionTypes)source.WTActionType))
                .ForMember(o => o.ActionTypeNr, y => y.Ignore())
                .ForMember(o => o.AddressNr, y => y.MapFrom(source => source.AddressNr))
                .ForMember(o => o.BLOBDescriptionName1, y => y.Ignore())
                .ForMember(o => o.BLOBDescriptionName2, y => y.Ignore())
                .ForMember(o => o.Caption, y => y.MapFrom(source => source.CaptionText))
                .ForMember(o => o.Changed, y => y.Ignore())
                .ForMember(o => o.CommissionNr, y => y.Ignore())
                .ForMember(o => o.DateEnd, y => y.MapFrom(source => source.DateEnd))
                .ForMember(o => o.DateStart, y => y.MapFrom(source => source.DateStart))
                .ForMember(o => o.DBMeta, y => y.Ignore())
                .ForMember(o => o.Debit, y => y.MapFrom(source => source.Debit))
                .ForMember(o => o.EntityName, y => y.Ignore())
                .ForMember(o => o.KeyName, y => y.Ignore())
                .ForMember(o => o.MID, y => y.MapFrom(source => source.MID))
                .ForMember(o => o.Nr, y => y.MapFrom(source => source.Nr))
                .ForMember(o => o.NrAsInt, y => y.Ignore())
                .ForMember(o => o.PartID, y => y.Ignore())
                .ForMember(o => o.Price, y => y.MapFrom(source => source.Price))
                .ForMember(o => o.StateNr, y => y.Ignore())
                .ForMember(o => o.TableName, y => y.Ignore())
                .ForMember(o => o.Text, y => y.MapFrom(source => source.Text))
                .ForMember(o => o.TID, y => y.MapFrom(source => source.TID))
                .ForMember(o => o.UNr, y => y.MapFrom(source => source.UNr))
                .ForMember(o => o.UserName, y => y.MapFrom(source => source.UserName))
                .ForMember(o => o.Value, y => y.MapFrom(source => source.Value))
                .ForMember(o => o.WTDP, y => y.Ignore());
        }
    }
}
