-- The table that ProcessTokenTrackingData inserts every token request into.
CREATE TABLE FACT_TokenRequestTracking
(
    RequestData nvarchar(max),
    Provider int,
    Method int,
    CreatedDate datetime
);
