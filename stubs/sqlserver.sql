-- Stand-in for SQL Server's T-SQL functions and operators that the module's SQL uses, made for PostgreSQL.
-- Shared.Tools rewrites CONVERT(type, x) to CONVERT_type(x) and quotes DATENAME's date part; the rest is taken here.

-- '+' between strings (NULL if either side is NULL, as with CONCAT_NULL_YIELDS_NULL).
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

-- CONVERT(VARCHAR, datetime) in the default style 0: "mon dd yyyy hh:miAM", day and hour padded with a space.
CREATE FUNCTION convert_varchar(timestamp) RETURNS varchar LANGUAGE sql IMMUTABLE STRICT AS
$$SELECT to_char($1, 'Mon ') || lpad(to_char($1, 'FMDD'), 2) || to_char($1, ' YYYY ')
         || lpad(to_char($1, 'FMHH12'), 2) || to_char($1, ':MIAM')$$;
CREATE FUNCTION convert_varchar(anyelement) RETURNS varchar LANGUAGE sql IMMUTABLE STRICT AS $$SELECT $1::varchar$$;

CREATE FUNCTION convert_float(double precision) RETURNS double precision LANGUAGE sql IMMUTABLE STRICT AS $$SELECT $1$$;

-- ROUND(float, n) stays a float.
CREATE FUNCTION round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE STRICT AS
$$SELECT round($1::numeric, $2)::double precision$$;

CREATE FUNCTION year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS
$$SELECT extract(year FROM $1)::integer$$;

-- DATENAME(month, x): the English month name.
CREATE FUNCTION datename(text, timestamp) RETURNS varchar LANGUAGE sql IMMUTABLE STRICT AS
$$SELECT CASE lower($1) WHEN 'month' THEN to_char($2, 'FMMonth') END$$;

-- STUFF(s, start, length, t): s with length characters from start replaced by t.
CREATE FUNCTION stuff(text, integer, integer, text) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS
$$SELECT overlay($1 placing $4 from $2 for $3)$$;
