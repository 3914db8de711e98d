/*
 * Builds account statement items from data table rows by column position rather than by column
 * name.
 */
using System;
using System.Data;
using System.ServiceModel;
using AutoMapper;
using LanriNor.Models;

namespace GalviDex.Platform.Business.Mappings
{
    public class DataRowMapping : Profile
    {
        public DataRowMapping()
        {
            // Columns 0 to 7 must come in this exact order. Column 0 is parsed with
            // Convert.ToInt32, so "12" gives 12, while an empty or non-numeric value throws.
            // Column 7 goes through DateTime.Parse using the current culture. Every other column
            // is kept as text, including the amount.
            CreateMap<DataRow, AccountStatementItemModel>()
                .ForMember(o => o.ActionsNo, y => y.MapFrom(source => Convert.ToInt32(source[0].ToString())))
                .ForMember(o => o.Amount, y => y.MapFrom(source => source[1].ToString()))
                .ForMember(o => o.ItemNo, y => y.MapFrom(source => source[2].ToString()))
                .ForMember(o => o.Description, y => y.MapFrom(source => source[3].ToString()))
                .ForMember(o => o.From, y => y.MapFrom(source => source[4].ToString()))
                .ForMember(o => o.To, y => y.MapFrom(source => source[5].ToString()))
                .ForMember(o => o.Subject, y => y.MapFrom(source => source[6].ToString()))
                .ForMember(o => o.Date, y => y.MapFrom(source => DateTime.Parse(source[7].ToString())))
                ;
        }
    }
}
