-- Esquema SQLite de la base de datos de WSPaludismo (DBPaludismoEntities).
-- Las fechas se guardan como texto ISO 8601 ('2026-12-01 00:00:00'), los Guid como texto (BinaryGUID=False en la cadena de conexión).

CREATE TABLE catJurisdiccion (
    catJurisdiccionId INTEGER PRIMARY KEY,
    catJurisdiccionClave NVARCHAR(10),
    catJurisdiccionClaveCompuesta NVARCHAR(20),
    catJurisdiccionNombre NVARCHAR(100)
);

CREATE TABLE catMunicipio (
    catMunicipioId INTEGER PRIMARY KEY,
    catMunicipioClave NVARCHAR(10),
    catMunicipioClaveCompuesta NVARCHAR(20),
    catMunicipionNombre NVARCHAR(100),
    catEstadoId INT NOT NULL,
    catJurisdiccionId INT NOT NULL REFERENCES catJurisdiccion (catJurisdiccionId)
);

CREATE TABLE catLocalidad (
    catLocalidadId INTEGER PRIMARY KEY,
    catLocalidadClave NVARCHAR(10),
    catLocalidadClaveCompuesta NVARCHAR(20),
    catLocalidadNombre NVARCHAR(100),
    catMunicipioId INT NOT NULL REFERENCES catMunicipio (catMunicipioId),
    catLocalidadEstatus BIT NOT NULL DEFAULT 1,
    catFuenteLocalidadId INT NOT NULL,
    catTipoLocalidadId INT NOT NULL
);

CREATE TABLE catUsuario (
    catUsuarioId INTEGER PRIMARY KEY,
    catUsuarioLogin NVARCHAR(50) NOT NULL,
    catUsuarioPassword NVARCHAR(200) NOT NULL,
    catUsuarioRFC NVARCHAR(13),
    catUsuarioEstatus BIT NOT NULL DEFAULT 1,
    catUsuarioFechaCaptura DATETIME,
    catJurisdiccionId INT REFERENCES catJurisdiccion (catJurisdiccionId),
    catEstadoId INT,
    catPersonaId INT
);

CREATE TABLE tblResponse (
    tblResponseCodigo INTEGER PRIMARY KEY,
    tblResponseMensaje NVARCHAR(200) NOT NULL
);

CREATE TABLE tblToken (
    tblTokenId UNIQUEIDENTIFIER PRIMARY KEY,
    tblTokenUsado BIT NOT NULL DEFAULT 0
);

CREATE TABLE tblCenso (
    tblCensoId INTEGER PRIMARY KEY,
    tblCensoFolio NVARCHAR(50),
    tblCensoFechaInicio DATETIME,
    tblCensoFechaFin DATETIME,
    tblCensoAnio INT NOT NULL
);

CREATE TABLE catSexo (
    catSexoId INTEGER PRIMARY KEY,
    catSexoDescripcion NVARCHAR(20) NOT NULL,
    catSexoIdentificador INT NOT NULL
);

CREATE TABLE catDomicilioCenso (
    catDomicilioCensoId INTEGER PRIMARY KEY,
    catDomicilioCensoCalle NVARCHAR(200),
    catDomicilioCensoFolioCENEP NVARCHAR(50),
    catDomicilioCensoFolioINSP NVARCHAR(50),
    catDomicilioCensoLatitud NVARCHAR(50),
    catDomicilioCensoLongitud NVARCHAR(50),
    catDomicilioCensoNumeroExterior NVARCHAR(20),
    catDomicilioCensoNumeroInterior NVARCHAR(20),
    catDomicilioCensoReferencia NVARCHAR(500),
    catDomicilioCensoActualizacion DATETIME,
    catDomicilioCensoFechaRegistro DATETIME,
    catDomicilioCensoFechaEliminacion DATETIME,
    catDomicilioCensoUsuarioActualizacion INT,
    catDomicilioCensoUsuarioRegistro INT,
    catDomicilioCensoUsuarioEliminacion INT,
    catDomicilioCensoEsInsertadoReplica BIT NOT NULL DEFAULT 0,
    catDomicilioCensoEsEliminado BIT NOT NULL DEFAULT 0,
    catLocalidadId INT NOT NULL REFERENCES catLocalidad (catLocalidadId),
    catSectorId INT,
    catDomicilioCensoEncuestaPabellonesEntregados INT,
    catDomicilioCensoEncuestaPabellonesEnUso INT,
    catDomicilioCensoEncuestaPabellonesDanados INT,
    catDomicilioCensoEncuestaPabellonesPersonasSin INT
);

CREATE TABLE catPersonaCenso (
    catPersonaCensoId INTEGER PRIMARY KEY,
    catPersonaCensoPaterno NVARCHAR(100),
    catPersonaCensoMaterno NVARCHAR(100),
    catPersonaCensoNombre NVARCHAR(100),
    catSexoId INT NOT NULL REFERENCES catSexo (catSexoId),
    catPersonaCensoFechaNacimiento DATETIME,
    catPersonaCensoFechaRegistro DATETIME,
    catPersonaCensoFechaActualizacion DATETIME,
    catPersonaCensoFechaEliminacion DATETIME,
    catPersonaCensoAntecedentePaludismo BIT,
    catPersonaCensoCama INT,
    catPersonaCensoUsuarioActualizacion INT,
    catPersonaCensoUsuarioRegistro INT,
    catPersonaCensoUsuarioEliminacion INT,
    catPersonaCensoEsInsertadoReplica BIT NOT NULL DEFAULT 0,
    catPersonaCensoEsEliminado BIT NOT NULL DEFAULT 0
);

CREATE TABLE relCensoDomicilio (
    relCensoDomicilioId INTEGER PRIMARY KEY,
    tblCensoId INT NOT NULL REFERENCES tblCenso (tblCensoId),
    catDomicilioCensoId INT NOT NULL REFERENCES catDomicilioCenso (catDomicilioCensoId),
    relCensoDomicilioFechaCreacion DATETIME,
    relCensoDomicilioFechaModificacion DATETIME,
    relCensoDomicilioUsuarioCreacion INT,
    relCensoDomicilioUsuarioModificacion INT
);

CREATE TABLE relDomicilioPersonaCenso (
    relDomicilioPersonaCensoId INTEGER PRIMARY KEY,
    catDomicilioCensoId INT NOT NULL REFERENCES catDomicilioCenso (catDomicilioCensoId),
    catPersonaCensoId INT NOT NULL REFERENCES catPersonaCenso (catPersonaCensoId),
    relDomicilioPersonaCensoEsJefe BIT NOT NULL DEFAULT 0,
    relDomicilioPersonaCensoEsResidente BIT NOT NULL DEFAULT 0,
    relDomicilioPersonaCensoEsInsertadoReplica BIT NOT NULL DEFAULT 0
);

CREATE TABLE catSistema (
    catSistemaId INTEGER PRIMARY KEY,
    catSistemaNombre NVARCHAR(100),
    catJurisdiccionId INT NOT NULL REFERENCES catJurisdiccion (catJurisdiccionId)
);

CREATE TABLE catCriadero (
    catCriaderoId INTEGER PRIMARY KEY,
    catSistemaId INT NOT NULL REFERENCES catSistema (catSistemaId),
    catCriaderoNombre NVARCHAR(100),
    catCriaderoLatitud NVARCHAR(50),
    catCriaderoLongitud NVARCHAR(50)
);

INSERT INTO tblResponse (tblResponseCodigo, tblResponseMensaje) VALUES
    (400, 'La solicitud no es válida'),
    (459, 'El usuario no existe'),
    (460, 'El usuario está inactivo'),
    (461, 'Usuario o contraseña incorrectos'),
    (500, 'Usuario encontrado');

INSERT INTO catSexo (catSexoId, catSexoDescripcion, catSexoIdentificador) VALUES
    (1, 'Masculino', 1),
    (2, 'Femenino', 2);
