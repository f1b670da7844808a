/*
 * Defines a named NHibernate filter for FluentNHibernate mappings. The filter is registered as
 * "GlobalFilter" with one string parameter, "name". Mappings or sessions that refer to the filter
 * must use that exact name and parameter name.
 */
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using FluentNHibernate.Automapping;
using FluentNHibernate.Automapping.Alterations;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Helpers;
using FluentNHibernate.Conventions.Helpers.Builders;
using FluentNHibernate.Conventions.Instances;
using FluentNHibernate.Conventions.Inspections;
using FluentNHibernate.Mapping;
using FluentNHibernate.Utils;
using NHibernate;
using NHibernate.Cfg;
using System;

namespace Data.DAO.FNHConfig
{
    public class GlobalConditionFilter : FilterDefinition
    {
        public GlobalConditionFilter()
        {
            // The filter name and the parameter name "name" are the keys used to enable the filter
            // and set its value, so renaming either breaks every lookup by string.
            WithName("GlobalFilter")
                .AddParameter("name", NHibernate.NHibernateUtil.String);
        }

    }
}
