/*
 * Declares the composite primary key PK_Sale on a table being created, over its sale_id and
 * origin_sale_id columns. The key selector is built as an expression tree, not a lambda, and is
 * equivalent to x => new SaleKeyColumns(x.sale_id, x.origin_sale_id).
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace VelviTor.Migrations
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        private sealed class ConstraintBuilders
        {
            /// <summary>
            /// TColumns must expose public sale_id and origin_sale_id getters. If either is
            /// missing, GetMethod returns null and Expression.Property throws.
            /// </summary>
            internal void ConfigureSaleKey<TColumns>(CreateTableBuilder<TColumns> table)
            {
                ParameterExpression x = Expression.Parameter(typeof(TColumns), "x");
                // The member array pairs each constructor argument with a SaleKeyColumns getter.
                // The key columns come from the two reads on x, in the order sale_id then
                // origin_sale_id.
                table.PrimaryKey("PK_Sale", Expression.Lambda<Func<TColumns, object>>(Expression.New(typeof(SaleKeyColumns).GetConstructor(new Type[]
                {
                    typeof(OperationBuilder<AddColumnOperation>),
                    typeof(OperationBuilder<AddColumnOperation>)
                }), new Expression[]
                {
                    Expression.Property(x, typeof(TColumns).GetMethod("get_sale_id")),
                    Expression.Property(x, typeof(TColumns).GetMethod("get_origin_sale_id"))
                }, new MemberInfo[]
                {
                    typeof(SaleKeyColumns).GetMethod("get_sale_id"),
                    typeof(SaleKeyColumns).GetMethod("get_origin_sale_id")
                }), new ParameterExpression[]
                {
                    x
                }));
            }

            /// <summary>
            /// Gives the key expression a concrete type whose constructor parameters match, by
            /// position, the getters paired with them.
            /// </summary>
            private sealed class SaleKeyColumns
            {
                public SaleKeyColumns(OperationBuilder<AddColumnOperation> sale_id, OperationBuilder<AddColumnOperation> origin_sale_id)
                {
                    this.sale_id = sale_id;
                    this.origin_sale_id = origin_sale_id;
                }

                public OperationBuilder<AddColumnOperation> sale_id { get; }

                public OperationBuilder<AddColumnOperation> origin_sale_id { get; }
            }
        }
    }
}
