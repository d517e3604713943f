// Stand-in for the SQL generator of an EF4 store provider for PostgreSQL: it turns the command trees
// that the mymvc models' jobs produce into one NpgsqlCommand. Every value becomes a parameter and
// every identifier is quoted; any other node throws NotSupportedException naming it.
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using Npgsql;

namespace Ef4Npgsql {
    sealed class SqlGenerator {
        /// <summary>
        /// Only equality, AND and OR become SQL operators here. Comparisons and arithmetic, which a
        /// full EF4 provider translates, throw NotSupportedException.
        /// </summary>
        static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string> {
            { DbExpressionKind.Equals, " = " }, { DbExpressionKind.And, " AND " }, { DbExpressionKind.Or, " OR " },
        };

        readonly NpgsqlCommand command = new NpgsqlCommand();
        int subqueries;

        // One SELECT under construction; a node whose clause is taken already wraps it as a subquery.
        sealed class Select {
            public string Columns = "*", From, Where, OrderBy, Limit, Offset;

            public bool IsShaped { get { return Columns != "*" || OrderBy != null || Limit != null || Offset != null; } }

            public override string ToString() {
                return "SELECT " + Columns + " FROM " + From + (Where == null ? "" : " WHERE " + Where) + (OrderBy == null ? "" : " ORDER BY " + OrderBy)
                    + (Limit == null ? "" : " LIMIT " + Limit) + (Offset == null ? "" : " OFFSET " + Offset);
            }
        }

        public static NpgsqlCommand Generate(DbCommandTree tree) {
            var generator = new SqlGenerator();
            foreach (var parameter in tree.Parameters) {
                generator.command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            }
            generator.command.CommandText = generator.Statement(tree);
            return generator.command;
        }

        string Statement(DbCommandTree tree) {
            var query = tree as DbQueryCommandTree;
            if (query != null) {
                return Relation(query.Query).ToString();
            }
            var insert = tree as DbInsertCommandTree;
            if (insert != null) {
                return "INSERT INTO " + Table(insert.Target) + " (" + string.Join(", ", insert.SetClauses.Select(c => Scalar(((DbSetClause)c).Property)))
                    + ") VALUES (" + string.Join(", ", insert.SetClauses.Select(c => Scalar(((DbSetClause)c).Value))) + ")" + Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null) {
                return "UPDATE " + Table(update.Target) + " SET " + string.Join(", ", update.SetClauses.Select(c => Scalar(((DbSetClause)c).Property) + " = " + Scalar(((DbSetClause)c).Value)))
                    + " WHERE " + Scalar(update.Predicate) + Returning(update.Returning);
            }
            var delete = tree as DbDeleteCommandTree;
            if (delete != null) {
                return "DELETE FROM " + Table(delete.Target) + " WHERE " + Scalar(delete.Predicate);
            }
            // Only query, insert, update and delete trees are handled; a function command tree
            // throws here.
            throw new NotSupportedException(tree.GetType().Name);
        }

        string Returning(DbExpression returning) {
            return returning == null ? "" : " RETURNING " + string.Join(", ", ((DbNewInstanceExpression)returning).Arguments.Select(Scalar));
        }

        string Table(DbExpressionBinding target) {
            return Quote(((DbScanExpression)target.Expression).Target.Name);
        }

        /// <summary>
        /// Only scans, filters, sorts, skips, limits, projections and keyless group-bys are
        /// handled; joins, set operations and other relational nodes, which a full provider
        /// supports, throw here.
        /// </summary>
        Select Relation(DbExpression expression) {
            switch (expression.ExpressionKind) {
                case DbExpressionKind.Scan:
                    return new Select { From = Quote(((DbScanExpression)expression).Target.Name) };
                case DbExpressionKind.Filter: {
                    var filter = (DbFilterExpression)expression;
                    var select = Open(filter.Input.Expression, s => s.IsShaped || s.Where != null);
                    select.Where = Scalar(filter.Predicate);
                    return select;
                }
                case DbExpressionKind.Sort: {
                    var sort = (DbSortExpression)expression;
                    var select = Open(sort.Input.Expression, s => s.IsShaped);
                    select.OrderBy = OrderBy(sort.SortOrder);
                    return select;
                }
                case DbExpressionKind.Skip: {
                    var skip = (DbSkipExpression)expression;
                    var select = Open(skip.Input.Expression, s => s.IsShaped);
                    select.OrderBy = OrderBy(skip.SortOrder);
                    select.Offset = Scalar(skip.Count);
                    return select;
                }
                case DbExpressionKind.Limit: {
                    var limit = (DbLimitExpression)expression;
                    var select = Open(limit.Argument, s => s.Columns != "*" || s.Limit != null);
                    select.Limit = Scalar(limit.Limit);
                    return select;
                }
                case DbExpressionKind.Project: {
                    var project = (DbProjectExpression)expression;
                    var select = Open(project.Input.Expression, s => s.Columns != "*");
                    select.Columns = Columns(project.Projection as DbNewInstanceExpression ?? Unsupported<DbNewInstanceExpression>(project.Projection));
                    return select;
                }
                case DbExpressionKind.GroupBy: {
                    var groupBy = (DbGroupByExpression)expression;
                    // A GroupBy with no keys is the shape Count() produces; a full provider would
                    // also emit GROUP BY for keyed groups.
                    if (groupBy.Keys.Count > 0) {
                        throw new NotSupportedException("GroupBy with keys");
                    }
                    var select = Open(groupBy.Input.Expression, s => s.IsShaped);
                    var row = (RowType)((CollectionType)groupBy.ResultType.EdmType).TypeUsage.EdmType;
                    select.Columns = string.Join(", ", groupBy.Aggregates.Select((a, i) => Aggregate(a) + " AS " + Quote(row.Properties[i].Name)));
                    return select;
                }
            }
            return Unsupported<Select>(expression);
        }

        Select Open(DbExpression input, Func<Select, bool> taken) {
            var select = Relation(input);
            return taken(select) ? new Select { From = "(" + select + ") AS " + Quote("Subquery" + ++subqueries) } : select;
        }

        string Columns(DbNewInstanceExpression row) {
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(properties[i].Name)));
        }

        string OrderBy(IEnumerable<DbSortClause> keys) {
            return string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? "" : " DESC")));
        }

        string Aggregate(DbAggregate aggregate) {
            var function = aggregate as DbFunctionAggregate;
            // Only a non-distinct Edm.Count is accepted here; Sum, Max and the other canonical
            // aggregates throw.
            if (function == null || function.Distinct || function.Function.FullName != "Edm.Count") {
                throw new NotSupportedException(aggregate.GetType().Name);
            }
            // Edm.Count is an Int32; PostgreSQL's count is a bigint.
            return "CAST(COUNT(" + Scalar(function.Arguments[0]) + ") AS int4)";
        }

        string Scalar(DbExpression expression) {
            string op;
            switch (expression.ExpressionKind) {
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)expression;
                    // A property is read only off a bound row variable; property access on any
                    // other expression throws here.
                    return property.Instance.ExpressionKind == DbExpressionKind.VariableReference ? Quote(property.Property.Name) : Unsupported<string>(property.Instance);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)expression).ParameterName;
                case DbExpressionKind.Constant:
                    return Parameter(((DbConstantExpression)expression).Value);
                case DbExpressionKind.Null:
                    return Parameter(DBNull.Value);
                case DbExpressionKind.Not:
                    return "(NOT " + Scalar(((DbNotExpression)expression).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Scalar(((DbIsNullExpression)expression).Argument) + " IS NULL)";
            }
            var binary = expression as DbBinaryExpression;
            if (binary != null && Operators.TryGetValue(expression.ExpressionKind, out op)) {
                return "(" + Scalar(binary.Left) + op + Scalar(binary.Right) + ")";
            }
            return Unsupported<string>(expression);
        }

        string Parameter(object value) {
            var parameter = command.Parameters.AddWithValue("p" + command.Parameters.Count, value);
            return "@" + parameter.ParameterName;
        }

        static string Quote(string name) {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        static T Unsupported<T>(DbExpression expression) {
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }
    }
}
